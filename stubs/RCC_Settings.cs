// Stand-in for Realistic Car Controller's settings asset: the steering switches GameMain sets.
public class RCC_Settings {
	static RCC_Settings instance;
	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;

	public static RCC_Settings Instance {
		get {
			if (instance == null) {
				instance = new RCC_Settings ();
			}
			return instance;
		}
	}
}
