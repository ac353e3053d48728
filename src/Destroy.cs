using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter (Collision collision) {
        // Any collision, checkpoint or not, removes this object after the zero-second wait in
        // DestroyAfterWait.
        StartCoroutine("DestroyAfterWait");
        print("complete");
        if (collision.gameObject.tag == "checkpoint")
        {
            print("complete");
            StartCoroutine("DestroyAfterWait");
        }
	}
    IEnumerator DestroyAfterWait()
    {

        yield return new WaitForSeconds(0f);
        Destroy(this.gameObject);
    }
}
