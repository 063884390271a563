// What easy does, each played on the scene that the example builds, then the rules that it rests on. The
// stand-in's scene and time are static, so the tests run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the field below runs level before every test. Its
/// LoadLevel destroys the previous test's objects, which disables their scripts and drops their
/// coroutines, but Time.time keeps counting on from where the last test stopped.
/// </summary>
public class RoundTests
{
	readonly easy e = Program.level();

	/// <summary>
	/// Debug.Log writes through Console.WriteLine, so swapping Console.Out catches it. The finally
	/// puts the console back even when play throws.
	/// </summary>
	static string logged (System.Action play){
		TextWriter console = System.Console.Out;
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		try { play(); } finally { System.Console.SetOut(console); }
		return log.ToString();
	}
	/// <summary>
	/// The object is left untagged, so the tag searches never return it.
	/// </summary>
	static GameObject at (float x, float y, float z){
		GameObject o = new GameObject("o");
		o.transform.position = new Vector3(x, y, z);
		return o;
	}
	/// <summary>
	/// Only x matters to these tests. On the 800-wide screen, 100 is in the left half, 700 is in
	/// the right half and 400 is the middle.
	/// </summary>
	static void touch (float x){
		EasyTouch.On_TouchDown(new Gesture { position = new Vector2(x, 300) });
	}

	[Fact]
	public void round_start_spawns_shows_start_then_gets_ready (){
		// Half a second is 32 frames of 1/64 s. AddComponent only queues Start, so the scripts
		// start on the first of these frames.
		string log = logged(() => Time.Run(0.5f));
		Assert.Contains("interstitial load", log);
		Assert.Contains("boost10", log);
		Assert.Equal("Start", e.txtinfo.Text);
		Assert.True(e.end);
		Vector3[] points = GameObject.FindGameObjectsWithTag("StartPos").Select(p => p.transform.position).ToArray();
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(3, enemies.Length);
		// Instantiate copies the prefab's position, so each enemy sits exactly on one of the two
		// spawn points.
		Assert.All(enemies, z => Assert.Contains(z.transform.position, points));
		Time.Run(0.6f);
		Assert.Equal("", e.txtinfo.Text);
		Assert.True(e.ready);
		Assert.False(e.end);
		Assert.Same(e, easy.me);
	}

	[Fact]
	public void round_end_keeps_an_unbeaten_best_pays_the_score_and_saves (){
		Time.Run(1.1f);
		foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("Enemy")) e.animaux_dead(zombie);
		Time.Run(60.4f);
		Assert.False(e.menu_game.activeSelf);
		Assert.False(e.menu_end.activeSelf);
		// By 61.5 s both menus are still hidden; within the next 2 s menu_end shows.
		string log = logged(() => Time.Run(2));
		Assert.True(e.menu_end.activeSelf);
		// Three kills at 100 each give 300. That is below lvl[1] = 1200 (inlevel is 1), so the
		// best stays and the money becomes 1000 + 300 = 1300.
		Assert.Equal("Score: 300", e.txt_fin_score.Text);
		Assert.Equal("Best: 1200", e.txt_fin_best.Text);
		Assert.Contains("interstitial show", log);
		Assert.True(e.menu_active);
		Assert.Equal(1300, GameManager.me.money);
		Assert.Equal(1300, PlayerPrefs.GetInt("money"));
		Assert.Equal(1200, PlayerPrefs.GetInt("lvl1"));
		// saveProgress writes every level, so lvl0 is stored too.
		Assert.Equal(500, PlayerPrefs.GetInt("lvl0"));
	}

	[Fact]
	public void a_higher_score_becomes_the_best (){
		Time.Run(1.1f);
		e.score = 1500;
		Time.Run(63);
		Assert.Equal(1500, GameManager.me.lvl[1]);
		// 1500 beats lvl[1] = 1200, and the money becomes 1000 + 1500 = 2500.
		Assert.Equal(2500, GameManager.me.money);
		Assert.Equal(1500, PlayerPrefs.GetInt("lvl1"));
	}

	[Fact]
	public void finish_does_nothing_before_play_or_a_second_time (){
		e.score = 100;
		Time.Run(0.5f);
		// StartCoroutine by name goes through send, which starts finish if it returns an
		// enumerator.
		e.StartCoroutine("finish");
		Time.Run(3);
		Assert.True(e.menu_game.activeSelf);
		Assert.Equal(1000, GameManager.me.money);
		Time.Run(61);
		// After 64.5 s the round has ended by itself and paid the score of 100 once.
		Assert.Equal(1100, GameManager.me.money);
		e.StartCoroutine("finish");
		Time.Run(3);
		Assert.Equal(1100, GameManager.me.money);
	}

	[Fact]
	public void a_kill_scores_bleeds_and_sounds_there (){
		Time.Run(1.1f);
		GameObject zombie = GameObject.FindGameObjectsWithTag("Enemy")[0];
		e.animaux_dead(zombie);
		Assert.Equal(100, e.score);
		Assert.Equal("100", e.txtscore.Text);
		GameObject blood = Assert.Single(GameObject.FindGameObjectsWithTag("Blood"));
		// The blood appears 0.8 above the dead zombie.
		Assert.Equal(zombie.transform.position + new Vector3(0, 0.8f, 0), blood.transform.position);
		AudioSource sound = Assert.Single(e.son_miaou, s => s.isPlaying);
		Assert.Equal(blood.transform.position, sound.transform.position);
		// Destroy's deadline is checked every frame, so the blood goes between 1.4 s and 1.5 s
		// after the kill.
		Time.Run(1.4f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Blood"));
		Time.Run(0.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Blood"));
	}

	[Fact]
	public void a_pickup_hides_scores_and_comes_back_after_five_seconds (){
		GameObject pickup = new GameObject("pickup");
		e.StartCoroutine(e.bonus(pickup));
		// StartCoroutine runs bonus to its first yield at once, so the pickup is hidden and scored
		// before any frame runs.
		Assert.False(pickup.activeSelf);
		Assert.True(e.son.isPlaying);
		Assert.Equal(100, e.score);
		Time.Run(4.9f);
		Assert.False(pickup.activeSelf);
		Time.Run(0.1f);
		Assert.True(pickup.activeSelf);
	}

	[Fact]
	public void end_screen_taps_go_to_the_menu_on_the_left_and_do_nothing_on_the_middle (){
		Time.Run(64);
		touch(Screen.width / 2);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("StartPos"));
		touch(100);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void taps_need_ready_and_the_end_menu_and_the_right_half_reloads (){
		Time.Run(1.1f);
		// At 1.1 s the round is ready but menu_active is still false, so this touch does nothing.
		touch(100);
		e.ready = false;
		e.menu_active = true;
		touch(100);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("StartPos"));
		e.ready = true;
		touch(700);
		Assert.Equal("Level1", Application.loadedLevelName);
		// loadedLevelName was already Level1, so only the emptied scene shows that the level
		// reloaded.
		Assert.Empty(GameObject.FindGameObjectsWithTag("StartPos"));
	}

	[Fact]
	public void buttons_set_and_release_jump_and_their_axis (){
		EasyButton.On_ButtonDown("boost");
		Assert.True(e.Jump);
		EasyButton.On_ButtonUp("boost");
		Assert.False(e.Jump);
		foreach (var (button, axis) in new[] { ("up", new Vector2(1, 0)), ("down", new Vector2(-1, 0)), ("left", new Vector2(0, -1)), ("right", new Vector2(0, 1)) }) {
			EasyButton.On_ButtonDown(button);
			Assert.Equal(axis, e.joyaxis);
			EasyButton.On_ButtonUp(button);
			Assert.Equal(Vector2.zero, e.joyaxis);
		}
	}

	[Fact]
	public void joysticks_drive_their_own_vector_and_move_end_clears_it (){
		Vector2 walk = new Vector2(0.5f, -0.25f), look = new Vector2(-1, 1);
		EasyJoystick.On_JoystickMove(new MovingJoystick { joystickName = "Move", joystickAxis = walk });
		Assert.Equal(walk, e.joyaxis);
		EasyJoystick.On_JoystickMove(new MovingJoystick { joystickName = "Look", joystickAxis = look });
		Assert.Equal(look, e.joyaxis);
		Assert.Equal(walk, e.move_player);
		Assert.Equal(look, e.move_cam);
		EasyJoystick.On_JoystickMoveEnd(new MovingJoystick { joystickName = "Move" });
		Assert.Equal(Vector2.zero, e.joyaxis);
		Assert.Equal(Vector2.zero, e.move_player);
		Assert.Equal(look, e.move_cam);
		EasyJoystick.On_JoystickMoveEnd(new MovingJoystick { joystickName = "Look" });
		Assert.Equal(Vector2.zero, e.move_cam);
	}

	[Fact]
	public void input_reaches_the_round_only_while_it_is_enabled (){
		System.Func<int> joined = () => new[] { typeof(EasyTouch), typeof(EasyButton), typeof(EasyJoystick) }
			.SelectMany(t => t.GetFields()).Sum(f => ((System.Delegate)f.GetValue(null))?.GetInvocationList().Length ?? 0);
		// 44 is one handler on each of the 34 + 3 + 7 event fields. The count also shows that the
		// easy from the previous test unsubscribed when it was destroyed.
		Assert.Equal(44, joined());
		e.gameObject.SetActive(false);
		Assert.Equal(0, joined());
		// Once its last handler is removed the delegate field is null, hence the ?.Invoke.
		EasyButton.On_ButtonDown?.Invoke("boost");
		Assert.False(e.Jump);
		e.gameObject.SetActive(true);
		EasyButton.On_ButtonDown("boost");
		Assert.True(e.Jump);
	}

	[Fact]
	public void proche_picks_the_nearest_within_1000_and_the_first_on_a_tie (){
		GameObject far = at(3, 0, 0), near = at(0, 0, -1), tie = at(-3, 0, 0);
		Vector3 origin = new Vector3();
		Assert.Same(near, e.proche(new[] { far, near, tie }, origin));
		// far and tie are both 3 away, and the first one in the array wins.
		Assert.Same(far, e.proche(new[] { far, tie }, origin));
		// A distance of exactly 1000 already counts as too far.
		Assert.Null(e.proche(new[] { at(0, 1000, 0) }, origin));
	}

	[Fact]
	public void randompos_stays_inside_the_box_on_the_ground (){
		GameObject area = at(10, 5, 20);
		area.AddComponent<BoxCollider>().size = new Vector3(4, 2, 6);
		for (int i = 0; i < 100; i++) {
			Vector3 p = e.randompos(area);
			// The box is centred on (10, 5, 20) with size (4, 2, 6): x runs 8 to 12 and z runs 17
			// to 23, and y is 0 whatever the box's height.
			Assert.InRange(p.x, 8, 12);
			Assert.InRange(p.z, 17, 23);
			Assert.Equal(0, p.y);
		}
	}

	[Fact]
	public void fall_bounces_down_and_ends_where_it_started (){
		Vector3 start = new Vector3(2, 5, 1);
		e.transform.position = start;
		e.gameObject.SendMessage("fall");
		Time.Run(Time.deltaTime);
		// A bounce starts with small hops, well behind an even pace.
		Assert.InRange(e.transform.position.y, 4.95f, 5);
		Time.Run(0.125f - Time.deltaTime);
		// The 4 is decimal places, because the bounce curve gives float values, not exactly 3.7.
		Assert.Equal(3.7f, e.transform.position.y, 4);
		Time.Run(0.125f);
		Assert.Equal(start, e.transform.position);
		// The tween loop stops at duration × loops and destroys its host, so later frames leave
		// the position alone.
		Time.Run(1);
		Assert.Equal(start, e.transform.position);
	}

	[Fact]
	public void playsound_starts_a_random_clip_and_drops_calls_while_it_plays (){
		e.gameObject.SendMessage("playsound");
		AudioClip clip = e.son.clip;
		Assert.Contains(clip, e.sonclip);
		Assert.True(e.son.isPlaying);
		Time.Run(0.5f);
		e.gameObject.SendMessage("playsound");
		Assert.Same(clip, e.son.clip);
		// Each clip lasts 1 s or 2 s, so the total elapsed time now equals clip.length. isPlaying
		// uses a strict <, and 1/64 s steps sum exactly, so it is false on that frame.
		Time.Run(clip.length - 0.5f);
		Assert.False(e.son.isPlaying);
	}

	[Fact]
	public void texto_flashes_the_text_for_half_a_second (){
		Time.Run(1.1f);
		// SendMessage passes "Go" to a one-parameter method.
		e.gameObject.SendMessage("texto", "Go");
		Assert.Equal("Go", e.txtinfo.Text);
		Time.Run(0.25f);
		Assert.Equal("Go", e.txtinfo.Text);
		Time.Run(0.25f);
		Assert.Equal("", e.txtinfo.Text);
	}

	[Fact]
	public void readybis_sets_ready (){
		// send also finds non-public methods.
		e.gameObject.SendMessage("readybis");
		Assert.True(e.ready);
	}
}
