/*
 * Lowers the image fill by 0.004 each frame, about 250 frames from full. Once it is empty while
 * the rewind dialog is active, it retries once and clears the flag.
 */
using UnityEngine;

public class RewindTimerImage : MonoBehaviour {

    UnityEngine.UI.Image timer;
    public GameController gc;
	// Use this for initialization
	void Start () {
        timer = transform.GetComponent<UnityEngine.UI.Image>();
        gc = GameObject.Find("gameController").GetComponent<GameController>();
 	}
	
	// Update is called once per frame
	void Update () {
        timer.fillAmount -= 0.004f;
        if (gc.isRwindDialogueActive == true && timer.fillAmount == 0)
        {
            gc.rewindRetryButtonClick();
            gc.isRwindDialogueActive = false;
        }
	}
}
