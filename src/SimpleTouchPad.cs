using UnityEngine;

/// <summary>
/// The touch area that AdCamera reads. While a touch is held, GetDirection is the normalised
/// vector from where the touch began to where it is now; zero when nothing touches.
/// </summary>
public class SimpleTouchPad : MonoBehaviour {

	Vector2 origin;
	Vector2 direction;
	bool touched;

	void Update () {
		if (Input.touchCount > 0) {
			Vector2 position = Input.GetTouch (0).position;
			if (!touched) {
				origin = position;
				touched = true;
			}
			direction = (position - origin).normalized;
		} else {
			touched = false;
			direction = Vector2.zero;
		}
	}

	public Vector2 GetDirection () {
		return direction;
	}
}
