/*
 * Controls one animated character relative to the object tagged Player, using two static flags
 * shared by every instance. While ismoving is true it turns toward the target and walks to it at
 * speed. While ismoving2 is true it walks straight forward, and when ismoving2 is false and it is
 * within 1 unit it plays Bend and destroys passenger a second later. ParkingScirpt sets these
 * flags as its timer passes its thresholds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Movement : MonoBehaviour {

    public static bool ismoving;
    // Use this for initialization
    void Start()
    {

       
        ismoving = false;
        anim = GetComponent<Animator>();
        // An object tagged Player must exist when Start runs, because Update reads target's
        // position every frame.
        target = GameObject.FindGameObjectWithTag("Player");
        if(!ismoving)
            InvokeRepeating("RandomlyAnimation", 2f, 2f);

    }
    
    // Update is called once per frame
    void Update()
    {
       distance = Vector3.Distance(transform.position, target.transform.position);
        if(!ismoving2)
        {
            if (distance <= 1.0f)
            {
                anim.SetBool("Bend", true);
                Invoke("Destroying", 1);
            }
        }
        
        if (ismoving)
        {
            
            transform.LookAt(target.transform);  
            anim.SetBool("Walk", true);
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * speed);
            
        }

        if(ismoving2)
        {
            anim.SetBool("Walk", true);
            transform.Translate(Vector3.forward * Time.deltaTime);
        }
        

    }

    public void moveing2deactive()
    {
        anim.SetBool("Idle1", true);
        ismoving2 = false;

    }

    public void Destroying()
    {
        Destroy(passenger);
    }

    public Vector3 endposition;
    public GameObject target;
    public Animator anim;
    public float speed,distance;
    
    public GameObject passenger,target2;

    public void RandomlyAnimation()
    {
        // Random.Range with int arguments excludes the maximum, so the result is 0, 1 or 2. All
        // three bools are cleared first, so only one idle is left set.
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
  public static bool ismoving2;
    
}
