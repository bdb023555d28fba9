/*
 * Turns the object one degree about its local z axis every rendered frame, so spin speed follows
 * the frame rate.
 */
using UnityEngine;
public class stickrotate : MonoBehaviour
{
    int mode = 1;
    void Update()
    {
        rotate();
    }
    void rotate()
    {
        if(mode==1)
        {
            this.transform.Rotate(0f, 0f, 1f);
        }
        else
        {
            this.transform.Rotate(0f, 0f, 1f);
        }
    }

}
