/*
 * Draws a yellow sphere of radius size at this object in the editor.
 */
using UnityEngine;

public class MyGizmos : MonoBehaviour {

    public float size;


    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position , size);
    }
}
