/*
 * Walks a character along four waypoints, decides failure or completion from zombies and the house
 * door, and then runs the end-of-mission menus. Update picks a walking leg from girlsObject's
 * position and moves this object toward that leg's waypoint. It then sets the outcome code and, on
 * completion, saves the mission's unlock flag and sets level. level is what lets OnGUI draw the
 * passed screen, the mission chooser and the Escape quit dialog. OnTriggerEnter supplies the door
 * signal.
 */
using UnityEngine;

public class GirlAI : MonoBehaviour {
	
	public GameObject[] waypoints;
	public GameObject girlsObject;
	public int aa;
	/// <summary>
	/// b1, b2 and b3 select the leg being walked, toward waypoints[1], [2] and [3] in turn.
	/// </summary>
	public bool b1, b2, b3, b4;
	public bool level;
	/// <summary>
	/// Outcome code: 1 while playing, 2 failed, 3 completed.
	/// </summary>
	public int levelCompleted;
	/// <summary>
	/// Stays 1 until OnTriggerEnter meets a HouseDoor trigger, then becomes 2.
	/// </summary>
	public int doorEntered;

	public Texture2D levelCompletedScreenText;
	public Rect levelCompletedScreenR;
	
	public GUIStyle missionPassText;
	public Rect missionPassR;

	public GUIStyle missionPassText1;
	public Rect missionPassR1;

	public GUIStyle restartStyle;
	public Rect restartR;

	public GUIStyle menuStyle;
	public Rect menuR;

	public Texture2D quitText;
	public Rect quitR;

	public GUIStyle yesButtonStyle;
	public Rect yesButtonR;

	public GUIStyle noStyle;
	public Rect noR;

	public bool isShowQuit;

	public GUIStyle nextMissionStyle;
	public Rect nextMissionR;

	public bool isShowMissions;

	public Texture2D missionsText;
	public Rect missionR;
	
	public GUIStyle m1Style;
	public Rect m1R;
	public GUIStyle m2Style;
	public Rect m2R;
	public GUIStyle m3Style;
	public Rect m3R;
	public GUIStyle m4Style;
	public Rect m4R;
	public GUIStyle m5Style;
	public Rect m5R;
	
	public bool m1Bool,m2Bool,m3Bool,m4Bool,m5Bool;
	
	public Texture2D m1LockText;
	public Rect m1LockR;
	public Texture2D m2LockText;
	public Rect m2LockR;
	public Texture2D m3LockText;
	public Rect m3LockR;
	public Texture2D m4LockText;
	public Rect m4LockR;
	public Texture2D m5LockText;
	public Rect m5LockR;

	private int load;

	public float native_width = 1280;
	public float native_height = 800;

	void Start () {
		load = 1;

		StartApp.StartAppWrapper.loadAd();

		isShowMissions = false;
		b1 = false;
		b2 = false;
		b3 = false;
		b4 = false;
		level = false;
		levelCompleted = 1;
		doorEntered = 1;

		// Mission n+1 unlocks when key Mn is 1. A missing key reads as 0, so with nothing saved
		// only mission 1 is open.
		m1Bool = true;
		if (PlayerPrefs.GetInt("M1") == 1) {
			m2Bool = true;
		}
		else {
			m2Bool = false;
		}
		if (PlayerPrefs.GetInt("M2") == 1) {
			m3Bool = true;
		}
		else {
			m3Bool = false;
		}
		if (PlayerPrefs.GetInt("M3") == 1) {
			m4Bool = true;
		}
		else {
			m4Bool = false;
		}
		if (PlayerPrefs.GetInt("M4") == 1) {
			m5Bool = true;
		}
		else {
			m5Bool = false;
		}

		isShowQuit = false;

		aa = 1;
		// Waypoints are found by tag, and girlsObject is placed on the first one so the walk
		// starts from waypoints[0].
		waypoints = new GameObject[4];
		waypoints[0] = GameObject.FindGameObjectWithTag ("GirlWayPoint1");
		waypoints[1] = GameObject.FindGameObjectWithTag ("GirlWayPoint2");
		waypoints[2] = GameObject.FindGameObjectWithTag ("GirlWayPoint3");
		waypoints[3] = GameObject.FindGameObjectWithTag ("GirlWayPoint4");

		girlsObject = GameObject.FindGameObjectWithTag ("Malala");
		girlsObject.transform.position = waypoints[0].transform.position;
		girlsObject.transform.rotation = waypoints[0].transform.rotation;

	}

	public Vector3 targetPosition;

	void Update () {

		// Legs switch on fixed scene coordinates: z between 0.2 and 5.5 starts leg one, z past 5.4
		// moves to leg two, and x below -8.2 moves to leg three. Because the first test wins, z =
		// 5.45 still stays on leg one. The b flags stop a return to an earlier leg.
		if (girlsObject.transform.position.z > 0.2f && !b2 && !b3 && !b4 && girlsObject.transform.position.z < 5.5f) {
			b1 = true;
		}
		else if (girlsObject.transform.position.z > 5.4f && !b3 && !b4) {
			b1 = false;
			b2 = true;
		}
		else if (girlsObject.transform.position.x < -8.2f && !b1 && !b4) {
			b2 = false;
			b3 = true;
		}

		if (b1) {
			gameObject.GetComponent<Animator>().enabled = true;
			// The look target takes its height from girlsObject instead of the waypoint.
			// MoveTowards steps toward the real waypoint at 0.5 units per second and stops on it
			// without overshooting.
			targetPosition = new Vector3 (waypoints[1].transform.position.x, 0f,waypoints[1].transform.position.z);
			targetPosition.y = girlsObject.transform.position.y;
			transform.LookAt (targetPosition);
			transform.position = Vector3.MoveTowards (transform.position, waypoints[1].transform.position, Time.deltaTime*0.5f);
		}
		else if (b2) {
			gameObject.GetComponent<Animator>().enabled = true;
			girlsObject.transform.rotation = waypoints[1].transform.rotation;
			targetPosition = new Vector3 (waypoints[2].transform.position.x, 0f,waypoints[2].transform.position.z);
			targetPosition.y = girlsObject.transform.position.y;
			transform.LookAt (targetPosition);
			transform.position = Vector3.MoveTowards (transform.position, waypoints[2].transform.position, Time.deltaTime*0.5f);
		}
		else if (b3) {
			gameObject.GetComponent<Animator>().enabled = true;
			girlsObject.transform.rotation = waypoints[2].transform.rotation;
			targetPosition = new Vector3 (waypoints[3].transform.position.x, 0f,waypoints[3].transform.position.z);
			targetPosition.y = girlsObject.transform.position.y;
			transform.LookAt (targetPosition);
			transform.position = Vector3.MoveTowards (transform.position, waypoints[3].transform.position, Time.deltaTime*0.5f);
		}

		else {
			// With no leg chosen, for example before z passes 0.2, the animator is switched off.
			gameObject.GetComponent<Animator>().enabled = false;
		}


		// A zombie still present when the door is reached fails the mission. No object tagged
		// Zombie completes it, whether or not the door was reached. With zombies left and no door,
		// the code stays 1.
		if (GameObject.FindGameObjectWithTag ("Zombie") != null && doorEntered == 2) {
			levelCompleted = 2; // Level Failed
		}
		else if(GameObject.FindGameObjectWithTag ("Zombie") == null && doorEntered == 2) {
			levelCompleted = 3; // Level Complete
		}
		else if(GameObject.FindGameObjectWithTag ("Zombie") == null){
			levelCompleted = 3; // Level Complete
		}

		if (levelCompleted == 2) {
			Application.LoadLevel("GameOver");
		}

		else if(levelCompleted == 3) {
			// The load counter makes the interstitial load only once, though this block runs every
			// frame after completion.
			if (load == 1) {
				load = 2;
				AdmobAdds.Load_Interstitial();
			}
			Debug.Log ("Level Completed");
			// Scene n saves key Mn, which unlocks mission n+1. Scenes above 5 save nothing. This
			// block repeats every frame once the code is 3.
			if(Application.loadedLevel == 1){
				PlayerPrefs.SetInt("M1",1);
			}
			else if(Application.loadedLevel == 2){
				PlayerPrefs.SetInt("M2",1);
			}
			else if(Application.loadedLevel == 3){
				PlayerPrefs.SetInt("M3",1);
			}
			else if(Application.loadedLevel == 4){
				PlayerPrefs.SetInt("M4",1);
			}
			else if(Application.loadedLevel == 5){
				PlayerPrefs.SetInt("M5",1);
			}
			level = true;
		}
		// Escape opens the quit dialog only after the mission is passed, showing one ad and
		// loading the next.
		if (Input.GetKeyDown (KeyCode.Escape) && level) {
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			isShowQuit = true;
		}

	}
	
	void OnTriggerEnter (Collider col){
		if (col.gameObject.tag == "HouseDoor") {
			doorEntered = 2;
		}
	}

	void OnGUI() {
		// Everything in this branch, including the scaling matrix, waits for level; the quit
		// dialog below can open only after level is set.
		if (level) {
			float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment
		if (!isShowMissions && !isShowQuit) {
			GameObject.Find("FPSCamera").GetComponent<BlurEffect>().enabled = true;
			GUI.DrawTexture(levelCompletedScreenR,levelCompletedScreenText);
			GUI.Label(missionPassR,"Malala  Reached  Home!",missionPassText);
			GUI.Label(missionPassR1," Mission  Passed",missionPassText);
			if (GUI.Button(menuR,string.Empty,menuStyle)) {
				Application.LoadLevel("Level0");
			}
			if (GUI.Button(restartR,string.Empty,restartStyle)) {
				// Loads the scene index saved under Level, or scene 0 if that key is missing.
				Application.LoadLevel(PlayerPrefs.GetInt("Level"));
			}
			if(GUI.Button(nextMissionR,string.Empty,nextMissionStyle)){

				
				// The unlocks are read again because Start read them before this mission's M flag
				// was saved in Update.
				if (PlayerPrefs.GetInt("M1") == 1) {
					m2Bool = true;
				}
				else {
					m2Bool = false;
				}
				if (PlayerPrefs.GetInt("M2") == 1) {
					m3Bool = true;
				}
				else {
					m3Bool = false;
				}
				if (PlayerPrefs.GetInt("M3") == 1) {
					m4Bool = true;
				}
				else {
					m4Bool = false;
				}
				if (PlayerPrefs.GetInt("M4") == 1) {
					m5Bool = true;
				}
				else {
					m5Bool = false;
				}
				
				isShowMissions = true;
			}
		
		}

		// While the quit dialog is open the chooser is hidden; pressing No brings back whichever
		// screen isShowMissions selects.
		if (!isShowQuit && isShowMissions) {
			GUI.DrawTexture(missionR,missionsText); 
			if (m1Bool){
				if(GUI.Button(m1R,string.Empty,m1Style)){
					Application.LoadLevel("Mission1");
				}
			}
			if(m2Bool){
				if(GUI.Button(m2R,string.Empty,m2Style)){
					Application.LoadLevel("Mission2");
				}
			}
			else{
				// A locked mission still draws its button, with the lock texture on top, and the
				// click result is ignored.
				GUI.Button(m2R,string.Empty,m2Style);
				GUI.DrawTexture(m2LockR,m2LockText);
			}
			if(m3Bool){
				if(GUI.Button(m3R,string.Empty,m3Style)){
					Application.LoadLevel("Mission3");
				}
			}
			else{
				GUI.Button(m3R,string.Empty,m3Style);
				GUI.DrawTexture(m3LockR,m3LockText);
			}
			if(m4Bool){
				if(GUI.Button(m4R,string.Empty,m4Style)){
					Application.LoadLevel("Mission4");
				}
			}
			else{
				GUI.Button(m4R,string.Empty,m4Style);
				GUI.DrawTexture(m4LockR,m4LockText);
			}
			if(m5Bool){
				if(GUI.Button(m5R,string.Empty,m5Style)){
					Application.LoadLevel("Mission5");
				}
			}
			else{
				GUI.Button(m5R,string.Empty,m5Style);
				GUI.DrawTexture(m5LockR,m5LockText);
			}
		}
		}

		if (isShowQuit) {
			GUI.DrawTexture(quitR,quitText);
			if (GUI.Button(yesButtonR,string.Empty,yesButtonStyle)){
				Application.Quit();
			}
			if (GUI.Button(noR,string.Empty,noStyle)){
				isShowQuit = false;
			}
		}
	}
}
