using UnityEngine;

/// <summary>
/// Step that only sets a fixed tilt once at start.
/// </summary>
public class StepsController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // 50 degree pitch and turned 180 degrees around y.
        transform.eulerAngles = new Vector3(50,180,0);
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
