using UnityEngine;

public class MainMenu : MonoBehaviour {

	// The level chosen in the level menu, 1 to 20. GameMain.Start reads it.
	public static int i;
}
