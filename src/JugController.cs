using UnityEngine;

public class JugController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       // Nudges each jug 0.3 units along local z once after spawning.
       transform.Translate(0,0,0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        // Re-applied every frame so physics can never leave the jug turned.
        transform.eulerAngles = new Vector3(0,180,0);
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
