using UnityEngine;

/// <summary>
/// Drives only the Animator from horizontal input; this object is never moved by this script.
/// </summary>
public class CharlieMoved : MonoBehaviour
{
    public float SpeedMov = 1;
    float x;
    float y;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        y = Input.GetAxis("Horizontal");

        anim.SetFloat("SpeedX", x);
        anim.SetFloat("SpeedY", y);

       }
    /// <summary>
    /// Clears both the grounded and jump animator flags together.
    /// </summary>
    public void ImDown()
    {
        anim.SetBool("Grounded", false);
        anim.SetBool("jump", false);
    }
}
