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

	[Fact]
	public void completeandfail_saves_the_next_level_shows_complete_then_Next_plays_it ()
	{
		Levels.levelno = 3;
		PlayerPrefs.SetInt ("LevelsCleared", 3);
		var bus = Bus ();
		Contact (bus, "Finished");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
		Engine.Run (0.9f);
		Hidden (bus.lcomplete);
		Engine.Run (0.2f);
		Shown (bus.lcomplete);
		Assert.Equal (0, Time.timeScale);
		Contact (bus, "Finished");
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelsCleared"));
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
}
