using UnityEngine;

/// <summary>
/// Ring that rolls toward the player and costs a life on contact.
/// </summary>
public class RingController : MonoBehaviour
{
    public float Speed = 0.3f;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation is reset each frame so the translate below always uses the same heading.
        transform.eulerAngles = new Vector3(0,90,0);
        // Fixed 3 units per second; the Speed field is not read.
        transform.Translate(0,0,-3*Time.deltaTime);
    }
    void OnCollisionEnter(Collision collision) 
    {
        TigerLogic collisionTigerLogic = collision.collider.GetComponent<TigerLogic>();
        if(collisionTigerLogic != null)
        {
            collisionTigerLogic.Hit();
        }
    }
}
