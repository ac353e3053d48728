using UnityEngine;

public class carSelectionnew : MonoBehaviour {

	// The car chosen in the car selection, 1 to 3. GameMain.Start turns that car on.
	public static int counter;
}
