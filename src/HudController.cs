/*
 * Hides one heart icon per call to Heart by shifting it out of place, working from life4 down to
 * life1.
 */
using UnityEngine;

public class HudController : MonoBehaviour
{
    public GameObject life1;
    public GameObject life2;
    public GameObject life3;
    public GameObject life4;
    int life;

    // Start is called before the first frame update
    void Start()
    {
        Heart();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Heart() 
    {
        // life starts at 0 and the call from Start makes it 1, which matches no case, so the first
        // icon moves on the second call; calls after the fifth change nothing.
        life++;
        switch (life)
        {
            case 2:
                life4.transform.Translate(0,30,12);
                break;
            case 3:
                life3.transform.Translate(0,30,12);
                break;
            case 4:
                life2.transform.Translate(0,30,12);
                break;
            case 5:
                life1.transform.Translate(0,30,12);
                break;
        }
    }
}
