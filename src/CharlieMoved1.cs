/*
 * Moves a character along its local z axis from the horizontal input axis, mirrors that input into
 * Animator floats, and jumps on W. The trigger callbacks set CanJump, which Update reads each
 * frame to choose between setting Grounded and calling ImDown.
 */
using UnityEngine;

public class CharlieMoved1 : MonoBehaviour
{
    public float SpeedMov = 1;
    public float JumpForce = 1;
    public Rigidbody rb;
    float x;
    float y;
    bool CanJump;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        CanJump = false;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        y = Input.GetAxis("Horizontal");

        // Scaling by Time.deltaTime makes the speed SpeedMov units per second, so with full input
        // and SpeedMov 1 about one unit is covered per second.
        transform.Translate (0, x, y*Time.deltaTime*SpeedMov);

        anim.SetFloat("SpeedX", x);
        anim.SetFloat("SpeedY", y);

        if (CanJump)
        {
            if (Input.GetKeyDown (KeyCode.W))
            {
                anim.SetBool ("jump", true);
                rb.AddForce(new Vector3(0, JumpForce, 0), ForceMode.Impulse);
            }
            // Grounded stays true on the jump frame too; the jump flag is cleared only by ImDown
            // once the trigger is left.
            anim.SetBool("Grounded", true);
        }
        else
        {
            ImDown();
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
    public void ImDown()
    {
        anim.SetBool("Grounded", false);
        anim.SetBool("jump", false);
    }
}
