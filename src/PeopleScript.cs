/*
 * Gives a bystander character a random idle animation every six seconds, after a two-second delay,
 * controlled by the static ispeople flag shared by all instances. ParkingScirpt clears the flag
 * while the car waits in its trigger and sets it again on exit. While the flag is false, each tick
 * sets Bool and clears the idles instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PeopleScript : MonoBehaviour {

    public static bool ispeople;
    // Use this for initialization
    void Start()
    {
        
        anim = GetComponent<Animator>();
        InvokeRepeating("RandomlyAnimation", 2f, 6f);
        // Start on each instance resets the shared flag to true.
        ispeople = true;
    }

    // Update is called once per frame
    void Update()
    {
    }
    public Animator anim;

    public void RandomlyAnimation()
    {
        if (ispeople)
        {
            
            int randomIdle = Random.Range(0, 3);
            // Store random number in randomIdle
            anim.SetBool("Idle1", false);
            anim.SetBool("Idle2", false);
            anim.SetBool("Idle3", false);
            
            switch (randomIdle)
            {
                case (0):
                    // If number stored = 0, start animation "Idle1"
                    anim.SetBool("Idle1", true);
                    break;
                case (1):
                    anim.SetBool("Idle2", true);
                    break;
                case (2):
                    anim.SetBool("Idle3", true);
                    break;
            }
        }

        else if (!ispeople)
        {
            
            anim.SetBool("Bool", true);
            anim.SetBool("Idle1", false);
            anim.SetBool("Idle2", false);
            anim.SetBool("Idle3", false);
        }
    }
}
