/*
 * Steps the player through an ordered array of checkpoints. Start enables the first one. Each
 * frame, Update polls the current checkpoint's self flag; once it turns true, Update advances the
 * index and enables the next checkpoint by setting its is_enable and giving it the next texture.
 */
using UnityEngine;
using UnityEngine.Events;

public class CheckPointManager : MonoBehaviour {

	public Texture next;
	public GameObject[] checkPoints;
	public int currentCheckPoint;
	public bool level_succeed;
	void Start () {
        currentCheckPoint = 0;
        EnableCheckPoint();
 		
	}
    void EnableCheckPoint()
    {
        Debug.Log("changing texture");
        checkPoints[currentCheckPoint].GetComponent<CheckPoint>().is_enable = true;
        checkPoints[currentCheckPoint].GetComponent<CheckPoint>().ChangeTexture(next);
    }
	void Update () {
		// With three checkpoints the index goes from 0 to 1, enabling checkpoint 1, then from 1 to
		// 2, where reaching the last one is only logged.
		if (currentCheckPoint<checkPoints.Length-1) {
            if (!checkPoints[currentCheckPoint].GetComponent<CheckPoint>().self)
            {
                Debug.Log("in self");
           
            }
            else
            {

                currentCheckPoint++;
                if(currentCheckPoint== checkPoints.Length - 1)
                {
                    Debug.Log("Coming for last");

                }
                else if(currentCheckPoint < checkPoints.Length)
                {
                    EnableCheckPoint();
                    Debug.Log("enabling check point");

                }
            }


		}
        else if (currentCheckPoint == checkPoints.Length&&!level_succeed)
        {
            Debug.Log("completed");
            level_succeed = true;
            Debug.Log("All crosed now show success panel");

        }
 
	}
}
