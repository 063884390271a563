/*
 * Runs one timed round of the game scene: Start spawns zombie_count random prefab clones at tagged
 * start points and shows "Start" for one second. It then opens play and calls finish sixty seconds
 * later. During play, animaux_dead and bonus each add 100 to score, and finish records the level's
 * best score, adds the score to money, shows the end menu and an interstitial ad, and saves.
 * EasyTouch, EasyButton and EasyJoystick events are subscribed in OnEnable and removed in
 * OnDisable and OnDestroy. Button and joystick handlers write joyaxis, move_player, move_cam and
 * Jump, while the flags ready, end and menu_active gate the round's steps.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class easy : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so any script can reach this object through easy.me once it has awakened; a
	/// second instance would overwrite it with itself.
	/// </summary>
	public static easy me { get; private set; }
	private void Awake (){
		me = this;
	}
/// <summary>
/// False until Start's one-second intro ends; On_TouchDown and On_Swipe ignore input while it is
/// false. readybis also sets it.
/// </summary>
public bool	ready;
	public	AudioClip[] sonclip;
	public AudioSource	son;
	public GameObject	campos;
	public GameObject	camtarget;
 public EasyFontTextMesh txtinfo;
 public EasyFontTextMesh txtscore;
 public GameObject Target;
public int			score;
public  GameObject	 Player;
public float		looklerp;
public GameObject[]	spawn;
	public AnimationManager[]	obj_monster;
/// <summary>
/// True during the intro and again once finish runs; finish only proceeds while it is false, so it
/// does its work at most once per round.
/// </summary>
public bool			end;
public float camspeed = 4;
public float reachTime;
public bool Jump;
public bool Crouch;
public bool Shoot;
public bool			twoplayer;
/// <summary>
/// Last axis reported by the joystick named "Move", reset to zero when that joystick's move ends.
/// </summary>
public Vector2	move_player = new Vector2();
public Vector2 move_cam = new Vector2();
/// <summary>
/// Written by both buttons and joysticks: buttons put up/down on x and left/right on y, a joystick
/// move replaces the whole vector, and any joystick move end zeroes it, including values a held
/// button set.
/// </summary>
public Vector2 joyaxis = new Vector2();
public Animator meca;

public bool onetime ;
public GameObject Fleche;
public GameObject ShootPos;

public GameObject[] animaux;
public GameObject[] StartPos;
public GameObject[] prefab;
public Texture2D[] texture;
public AmplifyColorEffect ampli;
public float[] ampli_pow;
public GameObject obj_texture;
public bool random_texture;
/// <summary>
/// Number of clones Start creates; zero spawns none.
/// </summary>
public int zombie_count;

public GameObject[] blood;
public GameObject menu_game;
public GameObject menu_end;
public EasyFontTextMesh txt_fin_score;
public EasyFontTextMesh txt_fin_best;
/// <summary>
/// Set only at the very end of finish; until then the screen-half touches in On_TouchDown do not
/// load a scene.
/// </summary>
public	bool menu_active;
public AudioSource animaux_sound;
public AudioSource[] son_miaou;
public bool canshoot;
public float angle;
public GameObject camtarget_next;
public float cam_next_fov;
public bool dontMove;

	IEnumerator Start () {
		
		// Requested at the start so that finish can show the interstitial after the round.
		AndroidAdMobController.instance.LoadInterstitialAd();
	// Keeps finish from running while the intro is still on screen.
	end = true;
		
		// Replaces any inspector value with the objects tagged StartPos that are active now; with
		// zombie_count above zero, at least one such object and one prefab are required for the
		// indexing below.
		StartPos = GameObject.FindGameObjectsWithTag("StartPos");
		for (int i = 0; i < zombie_count; i++) {
			// Integer Random.Range excludes its upper bound, so both indices stay within
			// 0..Length-1; prefab and point are drawn independently, so several clones can share a
			// point.
			Instantiate(prefab[Random.Range(0,prefab.Length)],StartPos[Random.Range(0,StartPos.Length)].transform.position,Quaternion.identity);
		}
		// Reads the stats of the car selected by GameManager.me.incar.
		boost_car ();
		txtinfo.Text = "Start";
		yield return new WaitForSeconds(1.0f);
		txtinfo.Text = string.Empty;
		ready = true;
		end = false;
		
		// The round lasts 60 seconds after play opens, 61 seconds after Start begins.
		yield return new WaitForSeconds(60);
		// Started by name, so renaming finish also requires changing this string.
		StartCoroutine("finish");
		
		
	}
public void boost_car (){
		// Sums the selected car's four stats for the log line; for example nitro 2, def 1, level 3
		// and atk 0 log "boost6".
		int total = GameManager.me.car[GameManager.me.incar].nitro + GameManager.me.car[GameManager.me.incar].def + GameManager.me.car[GameManager.me.incar].level + GameManager.me.car[GameManager.me.incar].atk;
		Debug.Log ("boost"+total);
		switch (GameManager.me.car[GameManager.me.incar].atk) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}

		switch (GameManager.me.car[GameManager.me.incar].level) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}
		switch (GameManager.me.car[GameManager.me.incar].def) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}
		switch (GameManager.me.car[GameManager.me.incar].nitro) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}
}
	/// <summary>
	/// end is set before the first yield, so a second call during the two waits returns at once.
	/// The order is: hide the game menu, wait, show the end menu, update best and money, wait, show
	/// the ad, then allow navigation and save.
	/// </summary>
	IEnumerator finish (){
		if (end == false) {
			end = true;
		menu_game.SetActive(false);

		yield return new WaitForSeconds(1);
		menu_end.SetActive(true);
		int inlevel = GameManager.me.inlevel;
		// Best is replaced only by a strictly higher score: with best 1200, a score of 1200 leaves
		// it alone and 1500 replaces it.
		if(GameManager.me.lvl[inlevel] < score){
			GameManager.me.lvl[inlevel] = score;
		}
		// Money gains the whole round score every time, not just the improvement on the best; a
		// round of 800 adds 800.
		GameManager.me.money += score;
		txt_fin_score.Text = "Score: "+score;
		txt_fin_best.Text = "Best: "+GameManager.me.lvl[inlevel];
		yield return new WaitForSeconds(1);
			
		AndroidAdMobController.instance.ShowInterstitialAd();
		// Set after the second wait, so touches during the first two seconds of the end screen do
		// not leave the scene.
		menu_active = true;
		// Saved after both best and money have been updated, so both changes are stored.
		GameManager.me.saveProgress();
	}
		}
	/// <summary>
	/// Places a random blood prefab 0.8 units above the zombie, removed after 1.5 seconds, adds 100
	/// points and refreshes the score text.
	/// </summary>
	public void animaux_dead(GameObject zombie){

		Vector3 bloodPos = zombie.transform.position;
		bloodPos.y += 0.8f;

		GameObject bloodClone = Instantiate(blood[Random.Range(0,blood.Length)],bloodPos,Quaternion.identity);
		Destroy (bloodClone, 1.5f);
		score += 100;

		txtscore.Text = score.ToString();
		
		// Picks one of the son_miaou sources and moves it to the blood position so the sound comes
		// from the kill; calling Play on a source that is already playing restarts it.
		int i = Random.Range(0, son_miaou.Length);
		son_miaou[i].gameObject.transform.position = bloodPos;
		son_miaou[i].Play();
	}
	void Update() {
		
	}
	/// <summary>
	/// Shows the text for half a second and then clears it unconditionally, so the first of two
	/// overlapping calls clears the text after its own half second.
	/// </summary>
	IEnumerator texto(string text){
		
		txtinfo.Text = text;
		yield return new WaitForSeconds(0.5f);
		txtinfo.Text = string.Empty;
	}
	
	/// <summary>
	/// The third argument makes the move relative: the object drops 1.3 units and, through the yoyo
	/// second loop, returns, taking 0.125 seconds each way and 0.25 seconds in all, with bounce
	/// easing.
	/// </summary>
	void fall () {
		
		
		TweenParms parms = new TweenParms();
		
		parms.Prop("position", new Vector3(0,-1.3f,0), true);
		parms.Ease(EaseType.EaseInOutBounce);
		parms.Loops(2, LoopType.Yoyo);
		HOTween.To(transform,0.125f, parms );
		
	}
	
	
	
	// Cancel Event
	void On_Cancel(Gesture gesture){
		
		
		
		
	}
	
	
	
	void On_TouchStart(Gesture gesture){
		
		
		
		
	}
	
	
	/// <summary>
	/// Must be run with StartCoroutine, because calling an iterator method directly runs none of
	/// its body. The object is hidden for five seconds and then reactivated, and son replays
	/// whatever clip it currently holds.
	/// </summary>
	public IEnumerator	bonus(GameObject o) {
		o.SetActive(false);
		son.Play();
		score += 100;
		
		yield return new WaitForSeconds(5.0f);
		o.SetActive(true);
		
		
	}
	
	/// <summary>
	/// On finger down event
	/// </summary>
	void On_TouchDown(Gesture gesture) {

        if(gesture.pickObject != null) {
            if (gesture.pickObject.name == "retry") {
            }
            else if (gesture.pickObject.name == "back") {
            }
        }

        if (ready == true) {
            // Screen.width / 2 is integer division: at width 1081 the split is 540, the left half
            // loads "Menu" and the right half reloads the current scene, and a touch exactly at
            // 540 matches neither branch.
            if (Screen.width / 2 > gesture.position.x) {
                if (menu_active) {
                    Application.LoadLevel("Menu");
                }
            }
            else if (Screen.width / 2 < gesture.position.x) {
                if (menu_active) {
                    Application.LoadLevel(Application.loadedLevelName);
                }
            }
        }

	}
	

	/// <summary>
	/// A new random clip is chosen only when son is idle, so calls made during playback are ignored
	/// rather than cutting the sound off.
	/// </summary>
	void playsound(){
		if(!son.isPlaying){
		son.clip = sonclip[Random.Range(0, sonclip.Length)];
		son.Play();
		}
		
	}
	/// <summary>
	/// Note the axis layout: up/down set x to ±1 and left/right set y, with right positive and left
	/// negative.
	/// </summary>
	void On_ButtonDown(string buttonName) {
		if(buttonName == "boost"){Jump = true;}
		else if(buttonName == "up"){joyaxis.x = 1;}
		else if(buttonName == "down"){joyaxis.x = -1;}
		else if(buttonName == "left"){joyaxis.y = -1;}
		else if(buttonName == "right"){joyaxis.y = 1;}
		
	}
	
	void On_ButtonPress(string buttonName) {
		
	}
	
	/// <summary>
	/// Releasing a direction zeroes its whole axis: hold left, press and release right, and y is 0
	/// even though left is still held.
	/// </summary>
	void On_ButtonUp(string buttonName) {
		if(buttonName == "boost"){Jump = false;}
		else if(buttonName == "up"){joyaxis.x = 0;}
		else if(buttonName == "down"){joyaxis.x = 0;}
		else if(buttonName == "left"){joyaxis.y = 0;}
		else if(buttonName == "right"){joyaxis.y = 0;}
	}
	//-------------------------- Joystick ---------------------------
	
	void On_JoystickDoubleTap(MovingJoystick move){
		
	}
	
	void On_JoystickTap(MovingJoystick move){
		
	}
	
	void On_JoystickTouchUp(MovingJoystick move){
		
	}
	/// <summary>
	/// joyaxis is cleared for any joystick, whichever name it has; the per-name vector is cleared
	/// only for "Move" or "Look".
	/// </summary>
	void On_JoystickMoveEnd(MovingJoystick move){
		joyaxis = Vector2.zero;
		if(move.joystickName == "Move"){
			move_player = Vector2.zero;}
		else if(move.joystickName == "Look"){
			move_cam = Vector2.zero;
		}
		
	}
	
	/// <summary>
	/// joyaxis follows whichever joystick moved last; joysticks with names other than "Move" or
	/// "Look" update only joyaxis.
	/// </summary>
	void On_JoystickMove(MovingJoystick move){
		joyaxis = move.joystickAxis;
		if(move.joystickName == "Move"){
		move_player = move.joystickAxis;}
		else if(move.joystickName == "Look"){
			move_cam = move.joystickAxis;
		}
	}
	
	void On_JoystickMoveStart(MovingJoystick move){
		
	}
	
	void On_JoystickTouchStart(MovingJoystick move){
		
		
	}
	
	
	/// <summary>
	/// Sets ready without any of Start's other steps.
	/// </summary>
	void readybis (){
		ready = true;
		
	}
	

	void On_TouchUp(Gesture gesture){}

	// Simple tap event
	void On_SimpleTap(Gesture gesture){}
	
	// Double tap event
	void On_DoubleTap(Gesture gesture){}
	
	// Called when a long tap is detected
	void On_LongTapStart(Gesture gesture){}
	
	// Called if the long tap last
	void On_LongTap(Gesture gesture){}
	
	// Called at the end of the last tap
	void On_LongTapEnd(Gesture gesture){}
	
	// A finger began a drag motion.
	void On_DragStart(Gesture gesture){}
	
	// A finger is drag
	void On_Drag(Gesture gesture){}
	
	// End of the drag
	void On_DragEnd(Gesture gesture){}
	
	// A swipe is detected
	void On_SwipeStart(Gesture gesture){}
	
	// A while a swipe is detected
	void On_Swipe(Gesture gesture) {
		// With twoplayer off, swipes are checked by direction only; with it on, the screen half
		// where the swipe happens is checked first, using the same integer split as On_TouchDown.
		if (ready == true) {
			if(twoplayer == false){
				if(gesture.swipe.ToString () == "Left"){}
				if(gesture.swipe.ToString () == "Right"){}
				if(gesture.swipe.ToString () == "Up"){}
				if(gesture.swipe.ToString () == "Down"){}
			}
			else
			if(Screen.width / 2> gesture.position.x){
				if(gesture.swipe.ToString () == "Left"){
					}
				if(gesture.swipe.ToString () == "Right"){}
				if(gesture.swipe.ToString () == "Up"){}
				if(gesture.swipe.ToString () == "Down"){}
			}
			else if(Screen.width / 2 < gesture.position.x){
				if(gesture.swipe.ToString () == "Left"){}
				if(gesture.swipe.ToString () == "Right"){}
				if(gesture.swipe.ToString () == "Up"){}
				if(gesture.swipe.ToString () == "Down"){}
			}
			
			
			

		}
	}
	
	// The end of the swipe
	void On_SwipeEnd(Gesture gesture){}
	
	// Two finger are touch the screen
	void On_TouchStart2Fingers(Gesture gesture){}
	
	// Finger are moving
	void On_TouchDown2Fingers(Gesture gesture){}

	// One of the finger is up
	void On_TouchUp2Fingers(Gesture gesture){}

	// Tap with two fingers event
	void On_SimpleTap2Fingers(Gesture gesture){}

	// Double tap with two fingers
	void On_DoubleTap2Fingers(Gesture gesture){}
	
	// A long tap with two fingers is detected
	void On_LongTapStart2Fingers(Gesture gesture){}
	
	// A long tap with two fingers
	void On_LongTap2Fingers(Gesture gesture){}
	
	// End of the long tap
	void On_LongTapEnd2Fingers(Gesture gesture){}
	
	// A twist begin
	void On_Twist(Gesture gesture){}
	
	// End of the twist
	void On_TwistEnd(Gesture gesture){}
	
	// A pinch is detected
	void On_PinchIn(Gesture gesture){}
	void On_PinchOut(Gesture gesture){}
	
	// End of the pinch
	void On_PinchEnd(Gesture gesture){}
	
	// With two finger a drag begin
	void On_DragStart2Fingers(Gesture gesture){}
	
	// With two finger a drag
	void On_Drag2Fingers(Gesture gesture){}
	
	// End of the drag
	void On_DragEnd2Fingers(Gesture gesture){}
	
	// A swipe start with two fingers
	void On_SwipeStart2Fingers(Gesture gesture){}
	
	// A swipe with two fingers
	void On_Swipe2Fingers(Gesture gesture){}
	
	// End of the swipe
	void On_SwipeEnd2Fingers(Gesture gesture){}
	
	/// <summary>
	/// Linear scan for the object nearest pos. The strict comparison keeps the first of equal
	/// distances, and the 1000 starting limit means objects 1000 units or farther are never chosen.
	/// With an empty array, or nothing closer than 1000, the result is null. For distances 12, 5
	/// and 8, the second object is returned.
	/// </summary>
	public GameObject proche (GameObject[] arrayPlayers, Vector3 pos)
	{
		GameObject closestObject = null;
		float distance = 1000f;
		foreach(GameObject go in arrayPlayers)
		{
			
			float currentDistance = Vector3.Distance(go.transform.position, pos);
			if(currentDistance < distance)
			{
				distance = currentDistance;
				closestObject = go;
			}
		}
		
		
		return closestObject;
	}
	/// <summary>
	/// Draws x and z uniformly within the collider's world-space axis-aligned bounds, with float
	/// Random.Range including both ends; y is always 0. For a rotated box, the bounds enclose the
	/// whole box, so points can fall outside it. With bounds x −5..5 and z 0..10, the result is
	/// (rx, 0, rz) in those ranges.
	/// </summary>
	public Vector3 randompos (GameObject area){
		float minx = area.GetComponent <BoxCollider>().bounds.min.x;
		float maxx = area.GetComponent <BoxCollider>().bounds.max.x;
		float minz = area.GetComponent <BoxCollider>().bounds.min.z;
		float maxz = area.GetComponent <BoxCollider>().bounds.max.z;
		float rx = Random.Range(minx, maxx);
		float rz = Random.Range(minz, maxz);
		return new Vector3(rx, 0, rz);
	}
	
	
	
	/// <summary>
	/// Subscribe to events
	/// </summary>
	void OnEnable(){
		// These events are static, so the handlers are added each time the component is enabled
		// and must be removed symmetrically to avoid duplicates.
		EasyTouch.On_Cancel += On_Cancel;
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_SimpleTap += On_SimpleTap;
		EasyTouch.On_DoubleTap += On_DoubleTap;
		EasyTouch.On_LongTapStart += On_LongTapStart;
		EasyTouch.On_LongTap += On_LongTap;
		EasyTouch.On_LongTapEnd += On_LongTapEnd; 
		EasyTouch.On_DragStart += On_DragStart;
		EasyTouch.On_Drag += On_Drag;
		EasyTouch.On_DragEnd += On_DragEnd; 
		EasyTouch.On_SwipeStart += On_SwipeStart;
		EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_SwipeEnd += On_SwipeEnd;
	//	
		EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers += On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers += On_TouchUp2Fingers;
		EasyTouch.On_SimpleTap2Fingers += On_SimpleTap2Fingers;
		EasyTouch.On_DoubleTap2Fingers += On_DoubleTap2Fingers; 
		EasyTouch.On_LongTapStart2Fingers += On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers += On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers += On_LongTapEnd2Fingers;
		EasyTouch.On_Twist += On_Twist;
		EasyTouch.On_TwistEnd += On_TwistEnd;
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
		EasyTouch.On_PinchEnd += On_PinchEnd;
		EasyTouch.On_DragStart2Fingers += On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers += On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers += On_DragEnd2Fingers; 
		EasyTouch.On_SwipeStart2Fingers += On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers += On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers += On_SwipeEnd2Fingers;
	//	
		EasyButton.On_ButtonDown += On_ButtonDown;
		EasyButton.On_ButtonPress+= On_ButtonPress;
		EasyButton.On_ButtonUp+=On_ButtonUp;
	//
		EasyJoystick.On_JoystickTouchStart+=On_JoystickTouchStart;
		
		EasyJoystick.On_JoystickMoveStart+=On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove+=On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd+=On_JoystickMoveEnd;
		
		EasyJoystick.On_JoystickTouchUp+=On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap+=On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap+=On_JoystickDoubleTap;
	}
	
	/// <summary>
	/// Unsubscribe to events
	/// </summary>
	void OnDisable(){
		// Static events would otherwise keep calling this component after it is disabled; removing
		// each handler mirrors OnEnable.
		EasyJoystick.On_JoystickTouchStart-=On_JoystickTouchStart;
		
		EasyJoystick.On_JoystickMoveStart-=On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove-=On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd-=On_JoystickMoveEnd;
		
		EasyJoystick.On_JoystickTouchUp-=On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap-=On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap-=On_JoystickDoubleTap;
		EasyTouch.On_Cancel -= On_Cancel;
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_LongTap -= On_LongTap;
		EasyTouch.On_LongTapEnd -= On_LongTapEnd; 
		EasyTouch.On_DragStart -= On_DragStart;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragEnd -= On_DragEnd;
		EasyTouch.On_SwipeStart -= On_SwipeStart;
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;
	//	
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
		EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
		EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;
		EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers; 
		EasyTouch.On_Twist -= On_Twist;
		EasyTouch.On_TwistEnd -= On_TwistEnd;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
		EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
		
		
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress-= On_ButtonPress;
		EasyButton.On_ButtonUp-=On_ButtonUp;
	}
	
	/// <summary>
	/// Repeats the removals from OnDisable; removing a handler that is not subscribed leaves a C#
	/// event unchanged, so running both is harmless.
	/// </summary>
	void OnDestroy(){
		EasyJoystick.On_JoystickTouchStart-=On_JoystickTouchStart;
		
		EasyJoystick.On_JoystickMoveStart-=On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove-=On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd-=On_JoystickMoveEnd;
		
		EasyJoystick.On_JoystickTouchUp-=On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap-=On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap-=On_JoystickDoubleTap;
		EasyTouch.On_Cancel -= On_Cancel;
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_SimpleTap -= On_SimpleTap;
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_LongTap -= On_LongTap;
		EasyTouch.On_LongTapEnd -= On_LongTapEnd; 
		EasyTouch.On_DragStart -= On_DragStart;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragEnd -= On_DragEnd;
		EasyTouch.On_SwipeStart -= On_SwipeStart;
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;
	//	
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
		EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;
		EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;
		EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers; 
		EasyTouch.On_Twist -= On_Twist;
		EasyTouch.On_TwistEnd -= On_TwistEnd;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
		EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
		
		
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress-= On_ButtonPress;
		EasyButton.On_ButtonUp-=On_ButtonUp;
	}
}
