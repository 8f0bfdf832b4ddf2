/*
 * Spawns a randomly coloured light prefab at the world origin on a frame counter and destroys each
 * copy seven seconds later.
 */
using System;
using UnityEngine;

public class LigthController : MonoBehaviour
{
    public GameObject LightBlue;
    public GameObject LightGreen;
    public GameObject LightPurple;
    public GameObject LightRed;
    public GameObject LightYellow;
    /// <summary>
    /// Starting above the threshold makes the first Update spawn a light at once instead of
    /// waiting.
    /// </summary>
    int count = 500;
    int color;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       count++;
       // The count is per frame, not per second: after a reset to 0 the next spawn comes when
       // count reaches 71, so at 60 frames per second roughly every 1.2 seconds.
       if(count > 70)
       {
           // The upper bound is exclusive, giving 1 to 5, one value per prefab field.
           color = UnityEngine.Random.Range(1,6);
           GameObject Light;
           switch (color) 
           {
               case 1:
                    Light = Instantiate(LightBlue, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    // With a spawn about every 71 frames and a seven-second lifetime, about six
                    // lights exist at once at 60 frames per second.
                    Destroy(Light, 7);
                    break;
               case 2:
                    Light = Instantiate(LightGreen, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    Destroy(Light, 7);
                    break;
               case 3:
                    Light = Instantiate(LightPurple, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    Destroy(Light, 7);
                    break;
               case 4:
                    Light = Instantiate(LightRed, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    Destroy(Light, 7);
                    break;
               case 5:
                    Light = Instantiate(LightYellow, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    Destroy(Light, 7);
                    break;
               default:
                    Light = Instantiate(LightYellow, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    count = 0;
                    Destroy(Light, 7);
                    break;
           }
       }
    }
}
