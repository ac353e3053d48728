using UnityEngine;

public class AdCamera : MonoBehaviour {
    public SimpleTouchPad touchPad;
    public GameObject target;
    private float currentTranslation;

	public float rotationSpeed = 10.0f;
	public float speed = 10.0f;
	Vector3 point;


	void Start()
	{
		// The pivot is read once, so a target that moves later does not move the orbit centre.
		point = target.transform.position;
		transform.LookAt(point);
	}

	void FixedUpdate()
	{

        Vector2 direction = touchPad.GetDirection();
        float newTranslation = direction.y * speed;
        if (currentTranslation != newTranslation)
        {
            currentTranslation = newTranslation;
			// Turns a fixed 5 degrees about world up through the pivot, only when the touch value
			// changes. The sign of direction.y picks the way; zero, the touch lifted, turns nothing.
			if (direction.y != 0)
				transform.RotateAround (point, new Vector3(0.0f, 1.0f, 0.0f), 5.0F * (direction.y>=0? 1:-1) );
        }
    }
}
