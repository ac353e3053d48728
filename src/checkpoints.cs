using UnityEngine;

/// <summary>
/// Sits on the player's car and counts the checkpoints passed. i names the checkpoint that Target's
/// arrow points at: 1 is tag "checkpoint", after it tag "checkpoint" + (i - 1).
/// </summary>
public class checkpoints : MonoBehaviour {

	public static int i;

	void Start () {
		i = 1;
	}

	void OnTriggerEnter (Collider other) {
		string current = i == 1 ? "checkpoint" : "checkpoint" + (i - 1);
		if (other.gameObject.tag == current) {
			i += 1;
		}
	}
}
