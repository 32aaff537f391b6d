/*
 * Checks scripts that act every frame or on timers: turning, moving toward a target, cycling clips
 * and animations, a one-off sound, a camera pair and a global audio pause. Logged calls are
 * counted in the log that EngineTest captures.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EffectsTests : EngineTest {
	[Fact]
	public void Rotate_turns_minus_speed_degrees_about_Y_every_frame ()
	{
		var r = Scripted<Rotate> ();
		for (int i = 0; i < 3; i++)
			Engine.Frame ();
		// -5 degrees a frame over three frames gives -15.
		Assert.Equal (-15, r.transform.eulerAngles.y);
	}

	/// <summary>
	/// The object starts at 0: 5 units after 0.5 s makes 10 units a second; with timeScale 0,
	/// deltaTime is 0 and it stays at 5; the last second would carry it 10 units, but MoveTowards
	/// stops on the target at 10.
	/// </summary>
	void MovesToTarget<T> () where T : MonoBehaviour, new()
	{
		var m = Scripted<T> ();
		var target = Obj ("target").transform;
		target.position = new Vector3 (10, 0, 0);
		typeof (T).GetField ("target").SetValue (m, target);
		Engine.Run (0.5f);
		Assert.Equal (5, m.transform.position.x, 3);
		Time.timeScale = 0;
		Engine.Run (0.5f);
		Assert.Equal (5, m.transform.position.x, 3);
		Time.timeScale = 1;
		Engine.Run (1);
		Assert.Equal (10, m.transform.position.x);
	}

	[Fact]
	public void moveToPlayer_and_moveFromPlayer_move_at_speed_to_the_target_and_stop_while_frozen ()
	{
		MovesToTarget<moveToPlayer> ();
		MovesToTarget<moveFromPlayer> ();
	}

	[Fact]
	public void SoundManager_plays_clips_0_1_2_0_two_seconds_apart ()
	{
		var s = Scripted<SoundManager> ();
		s.clips = new[] { new AudioClip ("a"), new AudioClip ("b"), new AudioClip ("c") };
		var source = s.GetComponent<AudioSource> ();
		Engine.Run (1);
		Assert.False (source.isPlaying);
		foreach (var clip in new[] { 0, 1, 2, 0 }) {
			// The runs end at 3, 5, 7 and 9 s on clips 0, 1, 2 and 0, so the list wraps after the
			// last.
			Engine.Run (2);
			Assert.Same (s.clips[clip], source.clip);
		}
		Assert.True (source.isPlaying);
	}

	[Fact]
	public void TroopsFiring_alternates_fire_and_reload_every_2_s ()
	{
		var t = Scripted<TroopsFiring> ();
		t.model = Obj ("model");
		var animation = t.model.AddComponent<Animation> ();
		Engine.Run (1);
		Assert.False (animation.IsPlaying ("Fire_standing"));
		foreach (var clip in new[] { "Fire_standing", "Reload_squat", "Fire_standing" }) {
			Engine.Run (2);
			Assert.True (animation.IsPlaying (clip));
		}
		// Three plays in 7 s: each switch plays its animation once, not every frame.
		Assert.Equal (3, Regex.Matches (log.ToString (), "Animation plays").Count);
	}

	[Fact]
	public void firing_sound_plays_its_clip_once_where_it_starts ()
	{
		var f = Scripted<firing_sound> ();
		f.sound = new AudioClip ("shot");
		f.transform.position = new Vector3 (1, 2, 3);
		Engine.Run (1);
		Assert.Single (Regex.Matches (log.ToString (), "PlayClipAtPoint shot at \\(1, 2, 3\\)"));
	}

	[Fact]
	public void camera_keeps_cam1_off_and_cam2_on ()
	{
		var c = Scripted<camera> ();
		c.cam1 = Obj ("cam1");
		c.cam2 = Obj ("cam2", false);
		Engine.Frame ();
		Hidden (c.cam1);
		Shown (c.cam2);
		c.cam1.SetActive (true);
		// Start runs only once, so it is Update that hides cam1 again.
		Engine.Frame ();
		Hidden (c.cam1);
	}

	[Fact]
	public void music_controler_pauses_all_audio_while_its_object_is_active ()
	{
		var m = Scripted<music_controler> ();
		Assert.True (AudioListener.pause);
		m.gameObject.SetActive (false);
		Assert.False (AudioListener.pause);
		m.gameObject.SetActive (true);
		Assert.True (AudioListener.pause);
	}
}
