/*
 * Each frame, enables the collider on the checkpoint chosen by the value of checkpoints.i and
 * turns the object tagged "Arrow" to face that checkpoint.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	private GameObject arrow;
	private GameObject checkpoint;
	private GameObject checkpoint2; 
	private GameObject checkpoint3;
	private GameObject checkpoint4;
	private GameObject checkpoint5;
	private GameObject checkpoint6;
	private GameObject checkpoint7;
	private GameObject checkpoint8;
	private GameObject checkpoint9;
	private GameObject checkpoint10;
	private Transform target;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// The arrow is found again by tag every frame rather than cached.
		arrow = GameObject.FindWithTag ("Arrow");

		// A value of 1 maps to tag "checkpoint", and each value from 2 to 11 maps to "checkpoint"
		// plus one less. For example, 3 gives "checkpoint2".
		if (checkpoints.i == 1) {
			checkpoint = GameObject.FindWithTag ("checkpoint");
			// The collider is re-enabled on every frame while this value holds.
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 2) {
			checkpoint = GameObject.FindWithTag ("checkpoint1");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 3) {
			checkpoint = GameObject.FindWithTag ("checkpoint2");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 4) {
			checkpoint = GameObject.FindWithTag ("checkpoint3");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 5) {
			checkpoint = GameObject.FindWithTag ("checkpoint4");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 6) {
			checkpoint = GameObject.FindWithTag ("checkpoint5");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 7) {
			checkpoint = GameObject.FindWithTag ("checkpoint6");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 8) {
			checkpoint = GameObject.FindWithTag ("checkpoint7");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 9) {
			checkpoint = GameObject.FindWithTag ("checkpoint8");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 10) {
			checkpoint = GameObject.FindWithTag ("checkpoint9");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		if (checkpoints.i == 11) {
			checkpoint = GameObject.FindWithTag ("checkpoint10");
			checkpoint.GetComponent<Collider>().enabled = true;
		}
		// If the value is outside 1 to 11, the field keeps the checkpoint found in an earlier
		// frame.
		target = checkpoint.transform;

		// LookAt rotates the arrow so that its forward axis points at the checkpoint's position.
		arrow.transform.LookAt (target);
	}
}
