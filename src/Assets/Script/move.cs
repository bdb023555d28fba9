/*
 * Slides the object along its local x axis at movespeed units per second while A or D is held; A
 * wins over D.
 */
using UnityEngine;
public class move : MonoBehaviour
{
    [SerializeField]float movespeed = 5f;

    void Update()
    {
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-movespeed * Time.deltaTime, 0, 0);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(movespeed * Time.deltaTime, 0, 0);
        }
    }
}
