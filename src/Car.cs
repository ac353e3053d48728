/*
 * Runs a timed pickup and drop on the vehicle this is attached to. Entering a "checkpoint" or
 * "checkpoint1" trigger starts filling the prk image, and leaving it resets the fill. When the
 * fill reaches 1 with a pickup pending, the body freezes for 8 seconds and passenger C1P walks to
 * the seat; later triggers from C1P and C2P pass the walk on and finally show psnger. When the
 * fill reaches 1 with a drop pending, psnger hides, the drop figures face the bench, and 3 seconds
 * later GameMain.Completecheck is set. The static checkCamPick and checkCamDrop flags let other
 * code see each phase.
 */
using UnityEngine;
using System.Collections;
using SmartLocalization;
public class Car : MonoBehaviour {

    GameObject Seat;
    GameObject bench;
    GameObject pickpoint;
    public static bool checkCamPick = false;
    Animator animp1; Animator animp2;
    Animator animd1; Animator animd2;
    public GameObject c1d; public GameObject c2d;
    GameObject c1p; GameObject c2p;
    bool pickupStarted;
    public static bool checkCamDrop;
    bool fill;
    bool pickupPending;
    bool dropPending;
    public GameObject psnger;
    public UnityEngine.UI.Image prk;
	// Use this for initialization
	void Start () {
        
        pickpoint = GameObject.FindWithTag("A");
        c1p = GameObject.FindGameObjectWithTag("C1P");
        c2p = GameObject.FindGameObjectWithTag("C2P");
        fill = false;
        pickupPending = false;
        dropPending = false;
        Seat = GameObject.FindGameObjectWithTag("seat");
        bench = GameObject.FindGameObjectWithTag("banch");
        animp1 = c1p.GetComponent<Animator>();
        animp2 = c2p.GetComponent<Animator>();
        
    }
	void Update () {

        if (fill)
        {
            // Adds 0.02 per frame, scaled by timeScale: at timeScale 1 the image is full after 50
            // frames, and while the game is paused with timeScale 0 it does not grow.
            prk.fillAmount += 0.02f*Time.timeScale;
        }
        // Image clamps fillAmount to 0..1, so the repeated additions settle at exactly 1.
        if(prk.fillAmount==1)
        {

            // pickupPending is set only on entering a checkpoint and is cleared here, so the pickup
            // runs a single time per entry.
            if (pickupPending)
            {
                checkCamPick = true;
                GetComponent<Rigidbody>().isKinematic = true;
                // Releases the kinematic freeze after 8 seconds through UnFreeze.
                Invoke("UnFreeze", 8);
                print("pick point first");
                // pickupStarted gates the C1P and C2P trigger handling, so passengers count only
                // after the pickup has started.
                pickupStarted = true;
                animp1.SetBool("walk", true);
                c1p.transform.LookAt(Seat.transform.position);
                // Stops the body tagged Player at once, so it does not drift through the pickup.
                GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                pickupPending = false;
                fill = false;
                prk.fillAmount = 0;
                // Turns off the pickup markers, so the same pickup cannot start again.
                pickpoint.SetActive(false);
                GameObject.FindWithTag("checkpoint").SetActive(false);
            }
            if(dropPending)
            {

                psnger.SetActive(false);
    
                // complete waits 3 seconds before it flags the level as done, while the drop
                // figures are shown.
                StartCoroutine("complete");
                GetComponent<Rigidbody>().isKinematic = true;
                Invoke("UnFreeze", 8);

                c1d.SetActive(true); c2d.SetActive(true);                
                c1d.transform.LookAt(bench.transform.position);
                c2d.transform.LookAt(bench.transform.position);
                checkCamDrop = true;
                dropPending = false;
                fill = false;
                // The fill image is disabled rather than reset, so it stays hidden once the drop
                // is done.
                prk.enabled = false;
            }
        }
	}
    /// <summary>
    /// Besides lifting the freeze, this also clears pickupPending.
    /// </summary>
    void UnFreeze()
    {
        pickupPending = false;
        GetComponent<Rigidbody>().isKinematic = false;
       
    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "checkpoint")
        {
            fill = true;
            pickupPending = true;
            other.gameObject.GetComponent<Renderer>().enabled = false;
          
        }
        // The first passenger reaching the car hides, and the second starts walking toward the
        // seat.
        if (other.gameObject.name=="C1P"   && pickupStarted)
        {
            c1p.SetActive(false);
            GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            animp2.SetBool("walk", true);
            c2p.transform.LookAt(Seat.transform.position);
        }
        if (other.gameObject.name == "C2P" && pickupStarted)
        {
            // The second arrival hides C2P and shows psnger in its place.
            c2p.SetActive(false);
            GameObject.FindWithTag("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            c2p.transform.LookAt(Seat.transform.position);
            psnger.SetActive(true);
        }
        if (other.gameObject.tag == "checkpoint1")
        {
            fill = true;
            dropPending = true;
         
            other.gameObject.GetComponent<Renderer>().enabled = false;
        }
    }


    /// <summary>
    /// Leaving either checkpoint before the fill completes zeroes it, so the timer starts over on
    /// the next entry.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        print("bca");
        if (other.gameObject.tag == "checkpoint")
        {
            print("abc");
            fill = false;
            pickupPending = false;
            prk.fillAmount = 0;
            
        }

        if (other.gameObject.tag == "checkpoint1")
        {
            print("AASAS");
            fill = false;
            dropPending = false;
            prk.fillAmount = 0;
        }
    }
    IEnumerator complete()
    {

        yield return new WaitForSeconds(3f);
        GameMain.Completecheck = true;
    }
    
}
