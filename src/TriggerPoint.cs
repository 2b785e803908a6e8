/*
 * Keeps this object on one of the scene objects cp1, cp2 and so on, held in cpoints, whose length
 * must be set beforehand. Start finds these objects, hides all but the first and resets the index,
 * while Update snaps to the current point every frame. changepoint advances the index, wraps it
 * back to zero past the end, and shows the next point.
 */
using UnityEngine;

public class TriggerPoint : MonoBehaviour {
	public GameObject[] cpoints;
	public int index;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < cpoints.Length; i++) {
			cpoints [i] = GameObject.Find ("cp" + (i+1));
			cpoints [i].SetActive (false);
			cpoints [0].SetActive (true);
		}

		index = 0;

	}
	
	// Update is called once per frame
	void Update () {
		transform.position = cpoints [index].transform.position;
	
	}
	public void changepoint(){
		print("Reached");
		index++;
		if (index >= cpoints.Length) {
			index = 0;

		}
		cpoints [index].SetActive (true);
		transform.position = cpoints [index].transform.position;
		
	}
}
