/*
 * Checks the scripts that hand control between cars, load animals and switch cameras. Each test
 * puts the script on an object with Scripted, fills its public fields directly, through Wire or by
 * reflection, and runs one Engine.Frame so that Start sees them. It then sends tagged objects
 * through Contact (OnCollisionEnter) or Trigger (OnTriggerEnter) and checks which cars are
 * enabled, which objects are shown and which transform the camera follows; Engine.Run covers the
 * scripts' delays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : EngineTest {
	/// <summary>
	/// Compares the cars' enabled flags in array order, so true, false, false, false means only the
	/// first car drives.
	/// </summary>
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
		// The tags cube, cube1 and cub2 pass control to car2, car3 and car4 in turn, and Finish
		// stops every car; the tag cube1 is not the field name cub1.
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
		// Reset left timeScale at 1, so 0 here comes from the Finish contact.
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void collide_lets_the_truck_drive_once_the_lion_is_loaded ()
	{
		var c = Scripted<collide> ();
		c.truck = Car ("truck");
		c.cube = Obj ("cube");
		c.lion = Obj ("lion");
		c.lion1 = Obj ("lion1");
		c.plan = Obj ("plan");
		c.car = Obj ("car", false);
		c.animal = Obj ("animal");
		Engine.Frame ();
		Assert.False (c.truck.enabled);
		Hidden (c.cube, c.lion1);
		// khan alone leaves the truck disabled; it is Loaded that enables it.
		Trigger (c, "khan");
		Assert.False (c.truck.enabled);
		Trigger (c, "Loaded");
		Assert.True (c.truck.enabled);
		Shown (c.lion1, c.cube, c.car);
		Hidden (c.lion, c.plan, c.animal);
	}

	[Fact]
	public void two_animals_loads_the_goat_then_hands_over_to_the_truck ()
	{
		var t = Scripted<two_animals> ();
		t.truck = Car ("truck");
		t.cam = new GameObject ("camera").AddComponent<RCCCarCamera> ();
		foreach (var f in new[] { "cube", "goat", "goat1", "g1", "g2", "plan", "plan2", "cam1", "cam2" })
			typeof (two_animals).GetField (f).SetValue (t, Obj (f));
		Engine.Frame ();
		Assert.False (t.truck.enabled);
		Hidden (t.cube, t.goat, t.plan2, t.g1);
		// g2 is hidden by hand so that Shown after Loaded proves the script showed it again.
		t.g2.SetActive (false);
		Trigger (t, "Loaded");
		Shown (t.goat, t.plan2, t.g2);
		Hidden (t.goat1);
		Assert.Same (t.g2.transform, t.cam.playerCar);
		Trigger (t, "khan");
		Shown (t.g1, t.cube, t.cam2);
		Hidden (t.g2, t.plan, t.cam1);
		Assert.True (t.truck.enabled);
	}

	[Fact]
	public void Level4to7_shows_the_sea_animals_and_hides_the_pick_up_2_s_after_Pick ()
	{
		var l = Scripted<Level4to7> ();
		var sea = Wire (l, "seaanimal", 4, name => Obj (name));
		l.pickanimals = Obj ("pick", false);
		Engine.Frame ();
		Hidden (sea);
		Shown (l.pickanimals);
		Trigger (l, "Finish");
		Trigger (l, "Pick");
		// 1.9 s and then 0.2 s bracket the 2 s delay after Pick: no change by 1.9 s, done by 2.1
		// s.
		Engine.Run (1.9f);
		Hidden (sea);
		Shown (l.pickanimals);
		Engine.Run (0.2f);
		Shown (sea);
		Hidden (l.pickanimals);
	}

	[Fact]
	public void level_1_shows_the_sea_animals_after_2_s_then_completes_and_freezes ()
	{
		var l = Scripted<level_1> ();
		var sea = Wire (l, "seaanimal", 4, name => Obj (name));
		l.level_complete = Obj ("complete", false);
		Engine.Frame ();
		Hidden (sea);
		Trigger (l, "Pick");
		Trigger (l, "Finish");
		Engine.Run (1.9f);
		Hidden (sea);
		Engine.Run (0.2f);
		Shown (sea);
		// 1.9 + 0.2 + 3.8 = 5.9 s keeps the complete panel hidden; 0.2 s more, 6.1 s, shows it
		// with time frozen.
		Engine.Run (3.8f);
		Hidden (l.level_complete);
		Engine.Run (0.2f);
		Shown (l.level_complete);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void game_play_logs_and_freezes_on_Finish ()
	{
		var g = Scripted<game_play> ();
		// Only the exact tag Finish counts: Finished leaves time running.
		Contact (g, "Finished");
		Assert.Equal (1, Time.timeScale);
		Contact (g, "Finish");
		Assert.Contains ("level complete", log.ToString ());
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void drop_vehicles_hands_control_and_camera_from_car1_to_car2_to_car3 ()
	{
		var d = Scripted<drop_vehicles> ();
		d.obj = new GameObject ("camera").AddComponent<RCCCarCamera> ();
		var cars = Wire (d, "car", 3, Car);
		d.cube = Obj ("cube", false);
		Engine.Frame ();
		Driving (cars, true, false, false);
		Contact (d, "aaa");
		Driving (cars, false, true, false);
		Assert.Same (cars[1].transform, d.obj.playerCar);
		Shown (d.cube);
		Contact (d, "bbb");
		Driving (cars, false, false, true);
		Assert.Same (cars[2].transform, d.obj.playerCar);
	}

	[Fact]
	public void collsion_switches_camera_for_13_s_and_lets_passengers_and_army_off ()
	{
		var c = Scripted<collsion> ();
		var male = Wire (c, "objmale", 5, name => new GameObject (name).AddComponent<Passengerscript> ());
		var army = Wire (c, "objarmi", 5, name => new GameObject (name).AddComponent<Passengerscript> ());
		c.RccMainCam = Obj ("rcc camera");
		c.MainCam = Obj ("main camera", false);
		Engine.Frame ();
		Assert.All (male.Concat (army), p => Assert.False (p.enabled));
		Hidden (army.Select (p => p.gameObject).ToArray ());
		// Trigger returns the tagged object; it leaves Engine.objects only after the next frame,
		// as a Destroy takes effect at the frame's end.
		var trigger = Trigger (c, "CamSwitch");
		Assert.All (male, p => Assert.True (p.enabled));
		Engine.Frame ();
		Shown (c.MainCam);
		Hidden (c.RccMainCam);
		Assert.DoesNotContain (trigger, Engine.objects);
		// With the frame above, some 12.82 s after the trigger keep MainCam up; 0.4 s more pass 13
		// s and the cameras swap back.
		Engine.Run (12.8f);
		Shown (c.MainCam);
		Engine.Run (0.4f);
		Shown (c.RccMainCam);
		Hidden (c.MainCam);
		Trigger (c, "drop");
		Shown (army.Select (p => p.gameObject).ToArray ());
		Assert.All (army, p => Assert.True (p.enabled));
	}

	[Fact]
	public void collision1_enables_the_passenger_on_a_cube_trigger ()
	{
		var c = Scripted<collision1> ();
		c.objmale1 = new GameObject ("male").AddComponent<Passengerscript> ();
		Engine.Frame ();
		// A cube1 trigger leaves the passenger disabled; only cube enables it.
		Trigger (c, "cube1");
		Assert.False (c.objmale1.enabled);
		Trigger (c, "cube");
		Assert.True (c.objmale1.enabled);
	}
}
