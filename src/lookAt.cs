using UnityEngine;

public class lookAt : MonoBehaviour {
	private GameObject target;
	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag ("endPoints");

	}
	
	// Update is called once per frame
	void Update () {
		
		// Turns every frame to face the object tagged endPoints.
		transform.LookAt (target.transform);
	
	}
}
