using UnityEngine;

/// <summary>
/// Hides the teleporter object once anything tagged Player enters this trigger.
/// </summary>
public class TeleporterScript : MonoBehaviour
{
	public GameObject teleporter;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			teleporter.SetActive (false);
		}
	}
}
