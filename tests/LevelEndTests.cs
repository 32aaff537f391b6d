/*
 * Checks the end-of-level and pause scripts: a finish or fail shows its panel, freezes time and
 * may save progress in PlayerPrefs, and each button brings time back and loads a scene. Press
 * returns the scene loaded at the end of the frame, and Engine.Load (n) first makes n the current
 * scene, so restart and next can be checked as n and n + 1.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests : EngineTest {
	static completeandfail Bus ()
	{
		var bus = Scripted<completeandfail> ("bus");
		bus.lcomplete = Obj ("complete", false);
		bus.levelfail = Obj ("fail", false);
		return bus;
	}

	// Time runs and sound is on, or time is frozen and sound off.
	static void Running (bool on)
	{
		Assert.Equal (on ? 1 : 0, Time.timeScale);
		Assert.Equal (on ? 1 : 0, AudioListener.volume);
	}

	[Fact]
	public void completeandfail_saves_the_next_level_shows_complete_then_Next_plays_it ()
	{
		// With levelno 3 and LevelsCleared 3 the finish saves 4 at once, before the panel shows.
		Levels.levelno = 3;
		PlayerPrefs.SetInt ("LevelsCleared", 3);
		var bus = Bus ();
		Contact (bus, "Finished");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
		// 0.9 s then 0.2 s bracket the 1 s before the complete panel shows.
		Engine.Run (0.9f);
		Hidden (bus.lcomplete);
		Engine.Run (0.2f);
		Shown (bus.lcomplete);
		Assert.Equal (0, Time.timeScale);
		// A second finish with levelno 3, now below the saved 4, keeps 4.
		Contact (bus, "Finished");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
		// Next loads scene 1 and raises the static levelno from 3 to 4.
		Assert.Equal (1, Press (Scripted<Gameplaymenu> ().Next));
		Assert.Equal (4, Levels.levelno);
		// A replay of level 2 leaves the saved progress; a fail shows the fail panel and freezes.
		Levels.levelno = 2;
		var replay = Bus ();
		Contact (replay, "Finished");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
		Contact (replay, "levelfail");
		Shown (replay.levelfail);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void Gameplaymenu_pauses_resumes_and_loads ()
	{
		Engine.Load (3);
		var g = Scripted<Gameplaymenu> ();
		g.pause = Obj ("pause", false);
		g.paused ();
		Shown (g.pause);
		Assert.Equal (0, Time.timeScale);
		Assert.True (g.GetComponent<AudioSource> ().isPlaying);
		// Set by hand so that resume clearing it can be seen.
		AudioListener.pause = true;
		g.resume ();
		Hidden (g.pause);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.Equal (3, Press (g.restart));
		Assert.Equal (0, Press (g.menu));
		Levels.levelno = 5;
		Assert.Equal (1, Press (g.Next));
		Assert.Equal (6, Levels.levelno);
	}

	[Fact]
	public void comp_fail_counts_a_finish_fails_on_sad_and_every_button_brings_sound_and_time_back ()
	{
		Engine.Load (4);
		PlayerPrefs.SetInt ("count", 3);
		var c = Scripted<comp_fail> ();
		c.comp = Obj ("comp", false);
		c.fail = Obj ("fail", false);
		c.paused = Obj ("paused", false);
		Contact (c, "Finish");
		Assert.Equal (4, PlayerPrefs.GetInt ("count"));
		Shown (c.comp);
		Running (false);
		Assert.Contains ("Ad: ShowUnityAddAndAdmob", log.ToString ());
		// next loads 4 + 1 = 5, and that load leaves scene 5 current, so restart below also gives
		// 5.
		Assert.Equal (5, Press (c.next));
		Running (true);
		// A replay of scene 5 below the saved count leaves it; "sad" fails the level.
		PlayerPrefs.SetInt ("count", 7);
		Contact (c, "Finish");
		Assert.Equal (7, PlayerPrefs.GetInt ("count"));
		Contact (c, "sad");
		Shown (c.fail);
		Running (false);
		Assert.Contains ("Ad: ShowHeyzapAdmobUnityApplovin", log.ToString ());
		Assert.Equal (5, Press (c.restart));
		Running (true);
		c.pauseghghg ();
		Shown (c.paused);
		Running (false);
		c.resume ();
		Hidden (c.paused);
		Running (true);
		c.pauseghghg ();
		Assert.Equal (0, Press (c.menu));
		Running (true);
	}

	[Fact]
	public void compl_fail_fails_counts_a_finish_and_every_button_brings_sound_and_time_back ()
	{
		Engine.Load (2);
		var c = Scripted<compl_fail> ();
		c.fail = Obj ("fail", false);
		c.complete = Obj ("complete", false);
		c.pause_panal = Obj ("pause", false);
		// The fail arrives through OnTriggerEnter and the finish through OnCollisionEnter.
		Trigger (c, "fail");
		Shown (c.fail);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (2, Press (c.restart));
		Assert.Equal (1, Time.timeScale);
		Contact (c, "Finish");
		Shown (c.complete);
		// count was never set, so it read 0, and the finish on scene 2 leaves it at 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("count"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (3, Press (c.next));
		Assert.Equal (1, Time.timeScale);
		c.pause ();
		Shown (c.pause_panal);
		Running (false);
		c.resume ();
		Hidden (c.pause_panal);
		Running (true);
		c.pause ();
		Assert.Equal (0, Press (c.menu));
		Running (true);
	}

	[Fact]
	public void pauseGame_pauses_and_every_button_brings_sound_and_time_back ()
	{
		Engine.Load (3);
		var p = Scripted<pauseGame> ();
		p.pauseWindow = Obj ("window");
		p.ButtonClick = new AudioClip ("click");
		// The window starts shown; Start in this frame hides it.
		Engine.Frame ();
		Hidden (p.pauseWindow);
		p.pause ();
		Shown (p.pauseWindow);
		Running (false);
		// pause plays the click through PlayClipAtPoint, which logs its clip's name.
		Assert.Contains ("PlayClipAtPoint click", log.ToString ());
		p.resume ();
		Hidden (p.pauseWindow);
		Running (true);
		p.pause ();
		Assert.Equal (3, Press (p.restart));
		Hidden (p.pauseWindow);
		Running (true);
		p.pause ();
		Assert.Equal (0, Press (p.goToMenu));
		Running (true);
	}
}
