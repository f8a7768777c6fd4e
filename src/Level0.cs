/*
 * Runs the main menu with immediate-mode GUI laid out in a 1280x800 design space and scaled to the
 * real screen. Start reads the stored mission keys once to decide which mission buttons work, and
 * Update toggles a quit dialog on Escape. OnGUI then draws exactly one of three screens in
 * priority order: the quit dialog, the mission select panel, or the main menu. The stored "Sound"
 * value is both toggled and applied to this object's audio from the main menu screen.
 */
using UnityEngine;

public class Level0 : MonoBehaviour {
	public Texture2D title;
	public Rect titleR;
	/// <summary>
	/// Design resolution: every Rect below is in these units, and OnGUI scales them to the screen.
	/// </summary>
	public float native_width = 1280;
	public float native_height = 800;


	public GUIStyle playButtonStyle;
	public Rect playButtonR;

	public GUIStyle moreGamesStyle;
	public Rect moreGamesR;

	public Texture2D backgroundText;
	public Rect backgroundR;

	public Texture2D screenImageText;
	public Rect screenImageR;

	public GUIStyle missionsStyle;
	public Rect missionR;

	public GUIStyle soundsStyle;
	public Rect soundsR;

	public GUIStyle sounds1Style;
	public Rect sounds1R;

	public GUIStyle exitStyle;
	public Rect exitR;

	public Texture2D quitText;
	public Rect quitR;


	public GUIStyle yesButtonStyle;
	public Rect yesButtonR;

	public GUIStyle noStyle;
	public Rect noR;

	/// <summary>
	/// When set, the quit dialog replaces both the mission panel and the main menu.
	/// </summary>
	public bool isShowQuit;
	public bool isSoundOff;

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

	public GUIStyle m6Style;
	public Rect m6R;
	
	/// <summary>
	/// Whether each mission button loads its scene; Start sets these and OnGUI only reads them.
	/// </summary>
	public bool m1Bool;
	public bool m2Bool;
	public bool m3Bool;
	public bool m4Bool;
	public bool m5Bool;
	public bool m6Bool;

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

	public Rect m6LockR;
	
	public Texture2D menuText;
	public Rect menuR;

	public GUIStyle crossButtonStyle;
	public Rect crossButtonRect;

	public bool isShowScreenImage;

	// Use this for initialization
	void Start () 
	{

		backgroundR.width = native_width;
		backgroundR.height = native_height;

		isShowQuit = false;
		// Mission 1 is open on every start, with no stored key needed.
		m1Bool = true;


	
		// Mission N+1 opens only when key "MN" holds exactly 1, and a missing key reads as 0.
		// Example: M1=1, M2=0 opens missions 1 and 2 and locks 3 to 6.
		if( PlayerPrefs.GetInt("M1") == 1)
		{
			m2Bool = true;
		}
		else
		{
			m2Bool = false;
		}
		
		if( PlayerPrefs.GetInt("M2") == 1)
		{
			m3Bool = true;
		}
		else
		{
			m3Bool = false;
		}
		
		if( PlayerPrefs.GetInt("M3") == 1)
		{
			m4Bool = true;
		}
		else
		{
			m4Bool = false;
		}
		
		if( PlayerPrefs.GetInt("M4") == 1)
		{
			m5Bool = true;
		}
		else
		{
			m5Bool = false;
		}
		
		if( PlayerPrefs.GetInt("M5") == 1)
		{
			m6Bool = true;
		}
		else
		{
			m6Bool = false;
		}

		isShowScreenImage = false;

	}
	
	// Update is called once per frame
	void Update () {

		// Each Escape press requests an interstitial load and flips the dialog, so a second press
		// closes it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			AdmobAdds.Load_Interstitial();
			isShowQuit = !isShowQuit;
		}
	
	}

	void OnGUI()
	{
		
		// Example: a 1920x1200 screen gives rx=ry=1.5, so a Rect at x=100 draws at pixel 150; a
		// 1280x800 screen draws everything at its stored size.
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		
		// The matrix applies to every GUI call after it in this pass, so it must come before any
		// drawing.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx , ry, 1)); 
		
		// Drawn first so everything else sits on top; Start sized it to the design resolution, so
		// after scaling it fills the screen.
		GUI.DrawTexture(backgroundR, backgroundText);

		if(isShowQuit)
		{

			GUI.DrawTexture(quitR, quitText);
			
			if(GUI.Button(yesButtonR,string.Empty,yesButtonStyle))
			{
				Application.Quit();
			}
			
			if(GUI.Button(noR,string.Empty,noStyle))
			{
				isShowQuit = false;
			}
		}

		// This is a separate check rather than an else, so a click on No above lets the menu draw
		// in the same pass.
		if(isShowQuit == false)
		{

			if(isShowScreenImage == true)
			{
				GUI.DrawTexture(screenImageR, screenImageText);

				if(m1Bool == true)
				{
					if(GUI.Button(m1R, string.Empty,m1Style))
					{
						Application.LoadLevel("Mission1");
					}
				}

				if(m2Bool == false)
				{
					// A locked mission still draws its button, but the click result is ignored,
					// and the lock image is drawn over it.
					GUI.Button(m2R, string.Empty,m2Style);
					GUI.DrawTexture(m2LockR, m2LockText);
				}
				else if(m2Bool == true)
				{
					if(GUI.Button(m2R, string.Empty,m2Style))
					{
						Application.LoadLevel("Mission2");
					}
				}


				if(m3Bool == false)
				{
					GUI.Button(m3R, string.Empty,m3Style);
					GUI.DrawTexture(m3LockR, m3LockText);
				}
				else if(m3Bool == true)
				{
					if(GUI.Button(m3R, string.Empty,m3Style))
					{
						Application.LoadLevel("Mission3");
					}
				}


				if(m4Bool == false)
				{
					GUI.Button(m4R, string.Empty,m4Style);
					GUI.DrawTexture(m4LockR, m4LockText);
				}
				else if(m4Bool == true)
				{
					if(GUI.Button(m4R, string.Empty,m4Style))
					{
						Application.LoadLevel("Mission4");
					}
				}


				if(m5Bool == false)
				{
					GUI.Button(m5R, string.Empty,m5Style);
					GUI.DrawTexture(m5LockR, m5LockText);
				}
				else if(m5Bool == true)
				{
					if(GUI.Button(m5R, string.Empty,m5Style))
					{
						Application.LoadLevel("Mission5");
					}
				}

				if(m6Bool == false)
				{
					GUI.Button(m6R, string.Empty,m6Style);
					GUI.DrawTexture(m6LockR, m5LockText);
				}
				else if(m6Bool == true)
				{
					if(GUI.Button(m6R, string.Empty,m6Style))
					{
						Application.LoadLevel("Mission6");
					}
				}
				// Closing the panel here lets the main menu check below draw in this same pass.
				if(GUI.Button(crossButtonRect,string.Empty,crossButtonStyle))
				{
					isShowScreenImage = false;
				}

			}

			if(isShowScreenImage == false)
			{


				GUI.DrawTexture(menuR, menuText);
				GUI.DrawTexture(titleR, title);
				
				if(GUI.Button(playButtonR,string.Empty,playButtonStyle))
				{
					// Play always loads Mission1, whatever missions are open.
					Application.LoadLevel("Mission1");
				}
				
				if(GUI.Button(moreGamesR,string.Empty,moreGamesStyle))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

				}

				if(GUI.Button(missionR,string.Empty,missionsStyle))
				{
					isShowScreenImage = true;
				}

				// Only one sound button shows, chosen by the stored value; a click writes the
				// other value at once, so the mute check below sees it in this pass.
				if(PlayerPrefs.GetInt("Sound")==1)
				{

					if(GUI.Button(sounds1R,string.Empty,sounds1Style))
					{
						PlayerPrefs.SetInt("Sound", 0);
						isSoundOff = !isSoundOff;
					}
				}
				else
				{
					if(GUI.Button(soundsR,string.Empty,soundsStyle))
					{
						PlayerPrefs.SetInt("Sound", 1);
						isSoundOff = !isSoundOff;
					}
				}

				// A stored 1 mutes this object's audio, and any other value, including a missing
				// key, unmutes it. This runs only while the main menu is shown.
				if( PlayerPrefs.GetInt("Sound")==1)
				{
					audio.mute = true;
				}
				else
				{
					audio.mute = false;
				}



			}
		}
	}
}
