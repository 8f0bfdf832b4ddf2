/*
 * Moves the player along negative local z from the horizontal axis, jumps on W while inside a
 * trigger, and on Hit updates the HUD, respawns at x -33 and loses a life.
 */
using UnityEngine;

public class TigerLogic : MonoBehaviour
{
    public float SpeedMov = 1;
    public float JumpForce = 1;
    public int life = 4;
    public Rigidbody rb;
    float x;
    float y;
    bool CanJump;
    HudController hudController;
    // Start is called before the first frame update
    void Start()
    {
        CanJump = false;
    }

    // Update is called once per frame
    void Update()
    {
        y = Input.GetAxis("Horizontal");

        transform.Translate (0, x, -y*Time.deltaTime*SpeedMov);

        if (CanJump)
        {
            if (Input.GetKeyDown (KeyCode.W))
            {
                rb.AddForce(new Vector3(0, JumpForce, 0), ForceMode.Impulse);
            }
        }
    }
    private void OnTriggerStay(Collider other) 
    {
        CanJump = true;
    }
    private void OnTriggerExit(Collider other) 
    {
        CanJump = false;
    }
    public void Hit() 
    {
        // Hit needs a HudController in the scene, since Heart is called on the result.
        hudController = FindObjectOfType<HudController>();
        hudController.Heart();
        transform.position = new Vector3(-33,1,0);
        // With life starting at 4, hits one to four hide the HUD's life4 to life1, and the fifth
        // hit brings life to -1 and destroys this object.
        life--;
        if(life == -1)
        {
            Destroy(gameObject);
        }
    }
}
