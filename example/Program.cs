// The program's start. Unity cannot run here, so this does the engine's part: it builds the scene
// that the editor would hold, runs the frames through the stand-in's Time.Run and plays one round,
// printing what happens.
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Loads Level1 as the editor would hold it: the GameManager, two spawn points, the enemy and blood
	/// prefabs, the sounds, the texts and menus, and the easy object wired to them.
	/// </summary>
	public static easy level (){
		Application.LoadLevel("Level1");
		GameManager gm = new GameObject("GameManager").AddComponent<GameManager>();
		gm.car = new[] { new GameManager.Car { atk = 3, def = 2, level = 1, nitro = 4 } };
		gm.lvl = new[] { 500, 1200 };
		gm.inlevel = 1;
		gm.money = 1000;
		new GameObject("spawn A") { tag = "StartPos" }.transform.position = new Vector3(-5, 0, 10);
		new GameObject("spawn B") { tag = "StartPos" }.transform.position = new Vector3(5, 0, 10);

		easy e = new GameObject("easy").AddComponent<easy>();
		e.zombie_count = 3;
		e.prefab = new[] { prefab("zombie", "Enemy") };
		e.blood = new[] { prefab("blood", "Blood") };
		e.sonclip = new[] { new AudioClip { name = "miaou", length = 1 }, new AudioClip { name = "purr", length = 2 } };
		e.son = source("son", e.sonclip[1]);
		e.son_miaou = new[] { source("son_miaou 1", e.sonclip[0]), source("son_miaou 2", e.sonclip[0]) };
		e.txtinfo = text("txtinfo");
		e.txtscore = text("txtscore");
		e.txt_fin_score = text("txt_fin_score");
		e.txt_fin_best = text("txt_fin_best");
		e.menu_game = new GameObject("menu_game");
		e.menu_end = new GameObject("menu_end");
		e.menu_end.SetActive(false);
		return e;
	}
	/// <summary>
	/// A prefab is not part of the scene, so it stays inactive; its clones are active.
	/// </summary>
	static GameObject prefab (string name, string tag){
		GameObject o = new GameObject(name) { tag = tag };
		o.SetActive(false);
		return o;
	}
	static AudioSource source (string name, AudioClip clip){
		AudioSource s = new GameObject(name).AddComponent<AudioSource>();
		s.clip = clip;
		return s;
	}
	static EasyFontTextMesh text (string name){
		return new GameObject(name).AddComponent<EasyFontTextMesh>();
	}

	static void Main (){
		easy e = level();
		Time.Run(0.5f);
		Debug.Log("txtinfo: " + e.txtinfo.Text);
		Time.Run(0.6f);
		Debug.Log("txtinfo: '" + e.txtinfo.Text + "', ready " + e.ready);

		foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("Enemy")) {
			easy.me.animaux_dead(zombie);
			Debug.Log("killed " + zombie.name + " at " + zombie.transform.position + ": score " + e.txtscore.Text);
		}
		GameObject pickup = new GameObject("pickup");
		e.StartCoroutine(easy.me.bonus(pickup));
		Debug.Log("pickup taken: active " + pickup.activeSelf + ", score " + e.score);
		Time.Run(5);
		Debug.Log("pickup after 5 s: active " + pickup.activeSelf);

		EasyButton.On_ButtonDown("up");
		Debug.Log("button up down: joyaxis " + e.joyaxis);
		EasyButton.On_ButtonUp("up");
		Debug.Log("button up released: joyaxis " + e.joyaxis);
		EasyJoystick.On_JoystickMove(new MovingJoystick { joystickName = "Move", joystickAxis = new Vector2(0.5f, -0.25f) });
		Debug.Log("Move stick: joyaxis " + e.joyaxis + ", move_player " + e.move_player);
		EasyJoystick.On_JoystickMoveEnd(new MovingJoystick { joystickName = "Move" });
		Debug.Log("Move stick released: joyaxis " + e.joyaxis);

		e.gameObject.SendMessage("fall");
		Time.Run(0.125f);
		Debug.Log("fall, halfway: " + e.transform.position);
		Time.Run(0.125f);
		Debug.Log("fall, done: " + e.transform.position);

		Time.Run(62);
		Debug.Log(e.txt_fin_score.Text + ", " + e.txt_fin_best.Text + ", money " + GameManager.me.money);
		Debug.Log("saved: money " + PlayerPrefs.GetInt("money") + ", best of level 1 " + PlayerPrefs.GetInt("lvl1"));
		EasyTouch.On_TouchDown(new Gesture { position = new Vector2(Screen.width / 4, 300) });
		Debug.Log("touched the left half: level " + Application.loadedLevelName);
	}
}
