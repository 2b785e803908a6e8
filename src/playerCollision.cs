/*
 * Ends a level when this car's trigger meets an object tagged Endpoint: speed is set to zero, the
 * camera script is disabled and the static cleared flag is set. Particles then show for one second
 * before the rigidbody freezes at 1.5 seconds. Start gathers the camera, the particles and the
 * components, and hides the particles.
 */
using UnityEngine;

public class playerCollision : MonoBehaviour {
	public GameObject carcamera;
	public GameObject Particles; 
	public RCC_CarControllerV3 rccscript;
	public Rigidbody myrigidBody;
	// Use this for initialization
	void Start () {
		carcamera = GameObject.FindGameObjectWithTag ("MainCamera");
		Particles = GameObject.FindGameObjectWithTag("Paritcles");
		Particles.SetActive (false);
		myrigidBody = GetComponent<Rigidbody> ();
		rccscript= GetComponent<RCC_CarControllerV3> ();
		
	}
	
	// Update is called once per frame
	void Update () {

	
		
	
	}
	 void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Endpoint") {
		
			rccscript.speed= 0;
			carcamera.GetComponent<RCC_Camera> ().enabled = false;
			GameController.islevelCleared = true;
			Particles.SetActive (true);
			Invoke ("particles_end", 1f);
			Invoke ("FreezingCar", 1.5f);

		
		}

		
		
	
	}

	public void particles_end(){
		
		Particles.SetActive (false);
	
	}
	public void FreezingCar(){

		myrigidBody.constraints = RigidbodyConstraints.FreezeAll;
	
	}

}
