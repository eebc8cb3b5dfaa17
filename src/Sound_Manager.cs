using UnityEngine;

public class Sound_Manager : MonoBehaviour {

    public AudioClip checkPoint_sound;
    public AudioSource audio_source;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void playCheckPointSound()
    {
        // audio_source must be assigned in the Inspector. Repeated calls overlap rather than
        // restart.
        audio_source.PlayOneShot(checkPoint_sound);
    }
}
