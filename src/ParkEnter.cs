/*
 * While the User stays in this trigger with entry enabled and no earlier entrance, it marks the
 * entrance, shows the parking bar and turns on the helpers. After that, each frame sets the bar's
 * slider to parking_limit, which ParkHelper triggers change.
 */
using UnityEngine;

public class ParkEnter : MonoBehaviour
{

    FinalParking Last_parking;
    // Use this for initialization
    void Start()
    {

        Last_parking = gameObject.transform.parent.GetComponent<FinalParking>();

    }
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("User") && Last_parking.Enable_Enter && Last_parking.firstEntrance == false)
        {

            Last_parking.firstEntrance = true;
            Last_parking.parking_Bar.SetActive(true);
            Last_parking.Helper_Enable = true; ;
        }
    }

    void OnTriggerExit()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (Last_parking.parking_Bar.activeSelf)
        {
            Last_parking.parking_Bar.GetComponent<UnityEngine.UI.Slider>().value = Last_parking.parking_limit;
        }

    }
}
