using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : EngineTest {
	static void Driving (RCCCarControllerV2[] cars, params bool[] enabled)
	{
		Assert.Equal (enabled, cars.Select (c => c.enabled));
	}

	[Fact]
	public void four_vehicles_hands_control_from_car_to_car_then_stops_at_the_finish ()
	{
		var f = Scripted<four_vehicles> ();
		f.obj = new GameObject ("camera").AddComponent<RCCCarCamera> ();
		var cars = Wire (f, "car", 4, Car);
		f.cube = Obj ("cube");
		f.cube0 = Obj ("cube0");
		f.cub1 = Obj ("cub1");
		f.cub2 = Obj ("cub2");
		Engine.Frame ();
		Driving (cars, true, false, false, false);
		Hidden (f.cube, f.cub1, f.cub2);
		Contact (f, "cube");
		Driving (cars, false, true, false, false);
		Assert.Same (cars[1].transform, f.obj.playerCar);
		Shown (f.cube);
		Hidden (f.cube0, f.cub1, f.cub2);
		Contact (f, "cube1");
		Driving (cars, false, false, true, false);
		Assert.Same (cars[2].transform, f.obj.playerCar);
		Shown (f.cub1);
		Hidden (f.cube0, f.cube, f.cub2);
		Contact (f, "cub2");
		Driving (cars, false, false, false, true);
		Assert.Same (cars[3].transform, f.obj.playerCar);
		Shown (f.cub2);
		Hidden (f.cube0, f.cube, f.cub1);
		Contact (f, "Finish");
		Driving (cars, false, false, false, false);
		Assert.Equal (0, Time.timeScale);
	}
}
