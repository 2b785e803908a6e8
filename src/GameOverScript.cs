using UnityEngine;

public class GameOverScript : MonoBehaviour {

    public GameObject carcamera;

	// Use this for initialization
	void Start () {

        carcamera = GameObject.FindGameObjectWithTag("MainCamera");
	}
	
	// Update is called once per frame
	void Update () {

	    
	}

    /// <summary>
    /// The RCC camera is disabled so that the view stops following the car while the game over
    /// dialog is shown on the next tick.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "PlayerBody")
        {

            GameController.isGameOver = true;
            carcamera.GetComponent<RCC_Camera>().enabled = false;

        }
    }
}
