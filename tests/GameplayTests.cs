using UnityEngine;
using Xunit;

public class GameplayTests {

	[Fact]
	public void Level_start_turns_on_the_level_and_car_sets_steering_and_places_the_car () {
		string output = Host.Fresh ("pref Control Tilt", "level 5", "car 2", "load Gameplay", "wait 1");

		Assert.True (Host.Find ("level5").activeSelf);
		Assert.True (Host.Find ("car2").activeSelf);
		Assert.False (Host.Find ("car1").activeSelf);
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Transform car = Host.Find ("car2").transform;
		Assert.Equal ("(360, -10.96, 486)", car.position.ToString ());
		Assert.Equal (280.2, car.rotation.eulerAngles.y, 1);
		Assert.Contains ("TimeDisplay shows 02:51", output);
	}
}
