/*
 * Runs a stop-and-hold timer inside a trigger. While the collider tagged PlayerBody stays inside
 * at speed 1 or less, timer grows and fills parkingImg over 4 seconds; leaving resets it. Update
 * then acts on timer in one of three modes, chosen by isparking and isgirl. Parking freezes the
 * car under a fixed camera, starts Movement walking and hands control back at 9 seconds. Drop-off
 * spawns Girl and clears the level at 6, and a plain stop clears it at 4. The first two modes
 * remove this component with Destroy(this).
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ParkingScirpt : MonoBehaviour {

    // Use this for initialization
    public float timer;
    public RCC_CarControllerV3 carscript;
    public GameObject Arrows,gamePlay;
    public GameObject carcamera,campos,backcamPos;
    public bool isparking;
    public GameObject DestinationPoint;
    public bool isgirl;
    public GameObject Girl;
    public Transform girlpos;
    public bool iscallone;
    public GameObject parking;
    public bool iscarparking;
    public GameObject parkingImgObject;
    public Image parkingImg;
    public List<GameObject> targets = new List<GameObject>();
    public bool iscallarrow;
    public TriggerPoint triggerScript;

	void Start () {
        iscallone = true;
        if (campos == null)
        {
            campos = GameObject.FindGameObjectWithTag("ParkingCam");
        }
        
        backcamPos = GameObject.FindGameObjectWithTag("BackCamera");

        carscript = GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>();
       carcamera = GameObject.FindGameObjectWithTag("MainCamera");
   
        // girlPoint is looked up a second after Start, so an object with that tag must exist by
        // then. Until the lookup runs, girlpos is null.
        Invoke("FindGirlsPoint", 1f);
        parkingImg.fillAmount = 0;
        parkingImg.enabled = false;

	}
    public void FindGirlsPoint()
    {
         girlpos = GameObject.FindWithTag("girlPoint").transform;
    }
	// Update is called once per frame
	void Update () {

        if (isparking)
        {
            parkingImg.enabled = true;
            // Dividing by 4 maps 0 to 4 seconds onto a fill of 0 to 1. Image.fillAmount clamps
            // larger values to 1.
            parkingImg.fillAmount = timer/4;
            // From 4 up to 9 seconds this block runs every frame, placing the camera again and
            // disabling the car each time.
            if (timer >= 4)
            {
                Movement.ismoving = true;
               Debug.Log("parked");
                Arrows.SetActive(false);
                gamePlay.SetActive(false);
                parkingImgObject.SetActive(false);
                for (int i = 0; i < transform.childCount; i++)
                {
                    targets.Add(transform.GetChild(i).gameObject);
                    targets[i].SetActive(false); 
                }
         
                carcamera.GetComponent<RCC_Camera>().enabled = false;
                carcamera.transform.position = campos.transform.position;
                carcamera.transform.rotation = campos.transform.rotation;
                carscript.enabled = false;
                
            }

            // At 9 seconds both blocks run in the same frame. This one runs second, so its
            // re-enabling wins.
            if (timer >= 9)
            {
                parkingImgObject.SetActive(false);
                if (iscallarrow)
                {
                    // iscallarrow makes sure changepoint is called at most once.
                    triggerScript.changepoint();
                    iscallarrow = false;
                }
               
                parkingImg.enabled = false;
                Arrows.SetActive(true);
                gamePlay.SetActive(true);
                parkingImg.fillAmount = 0;
                carcamera.GetComponent<RCC_Camera>().enabled = true;
              
                carscript.enabled = true;
                parking.SetActive(true);
                Destroy(this);
            }
            
        }
        if (!isparking)
        {
            if (isgirl)
            {
                // The drop-off view holds from 4 to 6 seconds. iscallone makes the child hiding,
                // the Movement flag switch and the Girl spawn happen only on the first such frame.
                if (timer >= 4 && timer <= 6)
                {

                    if (iscallone)
                    {
                        for (int i = 0; i < transform.childCount; i++)
                        {
                            targets.Add(transform.GetChild(i).gameObject);
                            targets[i].SetActive(false);
                        }
                        Movement.ismoving = false;
                        Movement.ismoving2 = true;

                       Instantiate(Girl,girlpos.position,girlpos.rotation);
                        iscallone = false;
                    }
                    Arrows.SetActive(false);
                    gamePlay.SetActive(false);
                    parkingImgObject.SetActive(false);
                    carcamera.GetComponent<RCC_Camera>().enabled = false;
                    carcamera.transform.position = campos.transform.position;
                    carcamera.transform.rotation = campos.transform.rotation;
                    carscript.enabled = false;
                }

                if (timer >= 6)
                {

                    parkingImgObject.SetActive(false);
                    carcamera.transform.position = backcamPos.transform.position;
                    carcamera.transform.rotation = backcamPos.transform.rotation;
                    carcamera.GetComponent<RCC_Camera>().enabled = true;
                    carscript.enabled = true;
                    GameController.islevelCleared = true;
                    Destroy(this);

                }
            }
            if (!isgirl)
            {
                // Nothing is destroyed here, so this block runs again every frame while timer
                // stays at 4 or more.
                if (timer >= 4)
                {
                    
                    carscript.enabled = false;
                    GameController.islevelCleared = true;
                    parkingImgObject.SetActive(false);
                    Debug.Log("GameOverIS cleared");
                }
            }
            

        }
    }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "PlayerBody")
        {
            // The timer only advances while the car is nearly stopped. If the car speeds up inside
            // the trigger, timer keeps its value rather than being reset.
            if (carscript.speed <= 1)
            {
                PeopleScript.ispeople = false;
                
                timer += Time.deltaTime;
                parkingImgObject.SetActive(true);
                parkingImg.enabled = true;
                parkingImg.fillAmount = timer / 4;
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "PlayerBody")
        {
            parkingImgObject.SetActive(false);
            PeopleScript.ispeople = true;
            timer = 0;
            parkingImg.enabled = false;
            parkingImg.fillAmount = 0;
        }
        
    }
  
}
