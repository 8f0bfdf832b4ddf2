/*
 * Places a light at a random spot at height 12, then slides it at 15 units per second in one of
 * four directions, chosen once in Start and reused by Update every frame.
 */
using System;
using UnityEngine;

public class LightController : MonoBehaviour
{
    int direction;
    int positionx;
    int positionz;

    // Start is called before the first frame update
    void Start()
    {
        // The int overload of Random.Range excludes its upper bound, so direction is 1 to 4.
        direction = UnityEngine.Random.Range(1,5);
        // Pitching 90 degrees about x turns local y into world z, so the y translations in Update
        // move the light along world z.
        transform.eulerAngles = new Vector3(90,0,0);
        switch (direction) 
        {
        case 1:
            positionx = UnityEngine.Random.Range(-64,169);
            positionz = UnityEngine.Random.Range(-6,18);
            transform.position = new Vector3(positionx,12,positionz);
            break;
        case 2:
            positionx = UnityEngine.Random.Range(-64,175);
            positionz = UnityEngine.Random.Range(-6,8);
            transform.position = new Vector3(positionx,12,positionz);
            break;
        case 3:
           positionx = UnityEngine.Random.Range(-55,175);
           positionz = UnityEngine.Random.Range(-6,18);
           transform.position = new Vector3(positionx,12,positionz);   
            break;
        case 4:
            positionx = UnityEngine.Random.Range(-64,175);
            // Case 2 starts low in z (-6 to 7) and moves toward positive z, while this case starts
            // high (7 to 17) and moves toward negative z.
            positionz = UnityEngine.Random.Range(7,18);
            transform.position = new Vector3(positionx,12,positionz);
            break;
        default:
            positionx = UnityEngine.Random.Range(-64,175);
            positionz = UnityEngine.Random.Range(7,18);
            transform.position = new Vector3(positionx,12,positionz);
            break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        switch (direction)
        {
            case 1:
                transform.Translate(-15*Time.deltaTime,0,0);
                break;
            case 2:
                transform.Translate(0,15*Time.deltaTime,0);
                break;
            case 3:
                transform.Translate(15*Time.deltaTime,0,0);
                break;
            case 4:
                transform.Translate(0,-15*Time.deltaTime,0);
                break;
            default:
                transform.Translate(0,-15*Time.deltaTime,0);
                break;
        }
    }
}
