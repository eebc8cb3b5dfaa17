using UnityEngine;

public class GameOver_Collision : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        
    }

    /// <summary>
    /// Every collision logs the other object's layer. Only layer 8 also logs the game-over message.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        Debug.Log(other.gameObject.layer);
        if (other.gameObject.layer ==8)
        {
            Debug.Log("GameOver");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
