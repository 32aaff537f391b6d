/*
 * Checks the two main menus, whose fields and buttons differ in name, the two level lists and the
 * level selection. Menus are timed through Engine.Run, Escape is pressed through Engine.key, sound
 * is read from AudioListener.volume and loads come back from Press; the level lists read saved
 * progress from PlayerPrefs, so each test sets the keys before building the script.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest {
	[Fact]
	public void MainMenu_shows_its_panels_and_answers_its_buttons ()
	{
		var m = Scripted<MainMenu> ();
		m.Loading = Obj ("loading");
		m.MainPanel = Obj ("main", false);
		m.levelSelectionPanel = Obj ("levels", false);
		m.Exit = Obj ("exit", false);
		m.Soundn = Obj ("soundn");
		m.Soundf = Obj ("soundf", false);
		// 4.9 s then 0.2 s bracket the 5 s that the loading panel stays up.
		Engine.Run (4.9f);
		Shown (m.Loading);
		Engine.Run (0.2f);
		Hidden (m.Loading);
		Shown (m.MainPanel);
		m.Play ();
		Shown (m.levelSelectionPanel);
		Hidden (m.MainPanel);
		// The click plays on the AudioSource that Scripted put on the object.
		Assert.True (m.GetComponent<AudioSource> ().isPlaying);
		m.back ();
		Shown (m.MainPanel);
		Hidden (m.levelSelectionPanel);
		// Engine.Frame turns the change of Engine.key into GetKeyDown for that one frame.
		Engine.key = KeyCode.Escape;
		Engine.Frame ();
		Shown (m.Exit);
		Engine.key = KeyCode.None;
		m.No ();
		Engine.Frame ();
		Hidden (m.Exit);
		// SoundOn mutes, volume 0 with Soundf shown, and SoundOff restores volume 1.
		m.SoundOn ();
		Assert.Equal (0, AudioListener.volume);
		Shown (m.Soundf);
		Hidden (m.Soundn);
		m.SoundOff ();
		Assert.Equal (1, AudioListener.volume);
		Shown (m.Soundn);
		Hidden (m.Soundf);
		m.More ();
		Assert.Contains ("OpenURL https://play.google.com/store/", log.ToString ());
		m.Yes ();
		Assert.True (Engine.quit);
		// Time is frozen by hand to show that menu sets it back to 1 as it loads scene 0.
		Time.timeScale = 0;
		Assert.Equal (0, Press (m.menu));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void main_menu_shows_its_panels_and_answers_its_buttons ()
	{
		var m = Scripted<main_menu> ();
		m.loading_panal = Obj ("loading");
		m.main_menu_panal = Obj ("main", false);
		m.level_selection = Obj ("levels", false);
		m.quit_panal = Obj ("quit", false);
		m.soundon = Obj ("soundon");
		m.soundoff = Obj ("soundoff", false);
		Engine.Run (4.9f);
		Shown (m.loading_panal);
		Engine.Run (0.2f);
		Hidden (m.loading_panal);
		Shown (m.main_menu_panal);
		m.play ();
		Shown (m.level_selection);
		Hidden (m.main_menu_panal);
		Assert.True (m.GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("Ad: DestroyNativeLargeTopLeft\nAd: DestroyNativeLargeTopRight", log.ToString ());
		m.back ();
		Shown (m.main_menu_panal);
		Hidden (m.level_selection);
		Assert.EndsWith ("Ad: ShowInterstitial\n", log.ToString ());
		// Escape shows the quit panel on the frame it goes down, not while it is held.
		Engine.key = KeyCode.Escape;
		Engine.Frame ();
		Shown (m.quit_panal);
		m.no ();
		// Escape is still held, but the key has not changed, so GetKeyDown stays false and the
		// panel stays hidden after no.
		Engine.Frame ();
		Hidden (m.quit_panal);
		m.soundn ();
		Assert.Equal (0, AudioListener.volume);
		Shown (m.soundoff);
		Hidden (m.soundon);
		m.soundf ();
		Assert.Equal (1, AudioListener.volume);
		Shown (m.soundon);
		Hidden (m.soundoff);
		m.more ();
		m.rateus ();
		Assert.Contains ("OpenURL https://play.google.com/store/", log.ToString ());
		Assert.EndsWith ("OpenURL \n", log.ToString ());
		m.yes ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void Levels_hides_cleared_locks_and_Level1_resets_count_and_loads_scene_1 ()
	{
		// LevelsCleared 3 hides lock2 and lock3 and leaves lock4; Level1 then sets count to 0.
		PlayerPrefs.SetInt ("LevelsCleared", 3);
		PlayerPrefs.SetInt ("count", 5);
		var l = Scripted<Levels> ();
		l.lockImages = new[] { Obj ("lock2"), Obj ("lock3"), Obj ("lock4") };
		Engine.Frame ();
		Hidden (l.lockImages[0], l.lockImages[1]);
		Shown (l.lockImages[2]);
		Assert.Equal (1, Press (l.Level1));
		Assert.Equal (1, Levels.levelno);
		Assert.Equal (0, PlayerPrefs.GetInt ("count"));
		Assert.True (l.GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("Activity indicator started", log.ToString ());
	}

	[Fact]
	public void LevelsSelection_shows_only_the_level_the_menu_chose ()
	{
		GameObject[] roots = null;
		// The scene built for each load is a LevelsSelection with roots named after its fields,
		// Level1 to Level10.
		Engine.buildScene = i => roots = Wire (new GameObject ("selection").AddComponent<LevelsSelection> (), "Level", 10, name => new GameObject (name));
		// levelno 0 matches no root, so all ten stay hidden.
		Levels.levelno = 0;
		Engine.Load (1);
		Engine.Frame ();
		Hidden (roots);
		// Level7 sets levelno after LoadLevel: the load at the end of the frame still sees 7.
		Scripted<Levels> ().Level7 ();
		// The first frame does the load, and a later one runs Start in the rebuilt scene, whose
		// roots replace the array.
		Engine.Run (0.1f);
		Assert.Equal (new[] { "Level7" }, roots.Where (r => r.activeSelf).Select (r => r.name));
	}

	static levels LevelMenu ()
	{
		var l = Scripted<levels> ();
		l.lockimages = new[] { Obj ("lock2"), Obj ("lock3"), Obj ("lock4") };
		l.loading = Obj ("loading", false);
		l.level_selection = Obj ("selection");
		return l;
	}

	[Fact]
	public void levels_unlocks_loads_level_N_plus_1_and_hides_its_loading_panel_after_5_s ()
	{
		// With only the menu in the build, the load is refused and the loading panel outlives it.
		Engine.sceneCount = 1;
		var first = LevelMenu ();
		first.level1 ();
		Assert.True (PlayerPrefs.HasKey ("count"));
		Hidden (first.level_selection);
		Shown (first.loading);
		Assert.Contains ("Ad: ShownativeaddLargeTopLeft\nAd: ShownativeaddLargeTopRight", log.ToString ());
		Assert.Contains ("Ad: ShowInterstitial", log.ToString ());
		Engine.Run (4.9f);
		Shown (first.loading);
		Engine.Run (0.2f);
		Hidden (first.loading);
		Engine.sceneCount = 20;
		PlayerPrefs.SetInt ("count", 3);
		var l = LevelMenu ();
		Engine.Frame ();
		Hidden (l.lockimages[0], l.lockimages[1]);
		Shown (l.lockimages[2]);
		// level1 loads scene 2, one past the level, and leaves count at 3, where Levels.Level1 set
		// it to 0.
		Assert.Equal (2, Press (l.level1));
		Assert.Equal (3, PlayerPrefs.GetInt ("count"));
	}
}
