/*
 * Pauses this vehicle's path movement when a 5-unit ray from either side object hits something
 * tagged User. It resumes the movement when neither ray hits anything. The debug rays are drawn 50
 * units along this object's forward, longer than the rays actually cast.
 */
using UnityEngine;

public class Traffic_RayCast : MonoBehaviour {

        Ray detection_Ray ;
        RaycastHit  front_left_info, front_right_info;
        public GameObject left_side,right_side;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            SendRayCast(left_side,right_side);
        }

        


    void SendRayCast(GameObject left, GameObject right)
    {
        float dis = 5f;
        detection_Ray.origin = transform.position;
        detection_Ray.direction = transform.forward;
        Debug.DrawRay(left_side.transform.position, transform.forward * 50, Color.red);
        Debug.DrawRay(right_side.transform.position, transform.forward * 50, Color.blue);


        // Both rays are cast, each into its own hit, so a User before either side is seen.
        bool left_hit = Physics.Raycast(left.transform.position, left.transform.forward, out front_left_info, dis);
        bool right_hit = Physics.Raycast(right.transform.position, right.transform.forward, out front_right_info, dis);
        // A hit on anything not tagged User neither pauses nor resumes, so the vehicle keeps its
        // current state.
        if (left_hit || right_hit)
        {

            if ((left_hit && front_left_info.transform.CompareTag("User")) || (right_hit && front_right_info.transform.CompareTag("User")))
            {
                Debug.Log("Something on left side stopping");
                gameObject.GetComponent<SWS.navMove>().Pause(0f);
            }

        }
        else
        {
            gameObject.GetComponent<SWS.navMove>().Resume();
        }
        
        }




    }
