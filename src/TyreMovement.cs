/*
 * Spins the first four children about their X axis at 350 degrees per second, independent of frame
 * rate.
 */
using UnityEngine;

public class TyreMovement : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        for (int i = 0; i < 4; i++)
        {
            this.transform.GetChild(i).transform.Rotate(350 * Time.deltaTime, 0, 0);
        }
    }
}
