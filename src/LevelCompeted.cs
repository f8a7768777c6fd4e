/*
 * Shows the mission complete screen in the same 1280x800 scaled GUI space, with buttons to
 * restart, return to the menu, go to the next mission or exit. Restart reloads the scene index
 * stored under "Level", and next loads the index after the one stored under "loadedLevel". Escape
 * in Update toggles a quit dialog that takes over the screen.
 */
using UnityEngine;

public class LevelCompeted : MonoBehaviour {

	public Texture2D backgroundText;
	public Rect backgroundRect;

	public Texture2D screenText;
	public Rect screenRect;

	public GUIStyle restartStyle;
	public Rect restartR;

	public GUIStyle mainMenuStyle;
	public Rect mainMenuR;

	public GUIStyle exitStyle;
	public Rect exitR;

	public GUIStyle gameOverText;
	public Rect gameOverR;

	public GUIStyle nextLevelStyle;
	public Rect nextLevelR;

	public float native_width = 1280;
	public float native_height = 800;

	public Texture2D quitText;
	public Rect quitR;

	public GUIStyle yesButtonStyle;
	public Rect yesButtonR;
	
	public GUIStyle noStyle;
	public Rect noR;
	
	public bool isShowQuit;
	// Use this for initialization
	void Start () {

		backgroundRect.width = native_width;
		backgroundRect.height = native_height;
		isShowQuit = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isShowQuit = !isShowQuit;
		}
	}




	void OnGUI()
	{
		
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx , ry, 1)); 
		
		GUI.DrawTexture(backgroundRect, backgroundText);

		if(!isShowQuit)
		{
			// This runs on every OnGUI pass while the panel shows, so an interstitial load is
			// requested repeatedly, and again on each button.
			AdmobAdds.Load_Interstitial();

			GUI.DrawTexture(screenRect,screenText);
			GUI.Label(gameOverR,"Mission  Successfully Completed!",gameOverText);
			if(GUI.Button(restartR,string.Empty, restartStyle))
			{
				AdmobAdds.Load_Interstitial();
				// "Level" holds the build index that a mission scene stored when it started, so
				// restart reloads that scene.
				Application.LoadLevel(PlayerPrefs.GetInt("Level"));
			}

			if(GUI.Button(mainMenuR,string.Empty, mainMenuStyle))
			{
				AdmobAdds.Load_Interstitial();
				Application.LoadLevel("Level0");
			}

			// Next shows only for stored values 1 to 5 and loads the index one higher, so 3 loads
			// build index 4. A value of 0, 6 or more, or a missing key shows no next button.
			if( PlayerPrefs.GetInt("loadedLevel") == 1 || PlayerPrefs.GetInt("loadedLevel") == 2 || PlayerPrefs.GetInt("loadedLevel") == 3 || PlayerPrefs.GetInt("loadedLevel") == 4 || PlayerPrefs.GetInt("loadedLevel") == 5 )
			{
				if(GUI.Button(nextLevelR,string.Empty, nextLevelStyle))
				{
					AdmobAdds.Load_Interstitial();
					Application.LoadLevel(PlayerPrefs.GetInt("loadedLevel")+1);
				}
			}

			if(GUI.Button(exitR,string.Empty, exitStyle))
			{
				Application.Quit();
			}
		}

		
		if(isShowQuit)
		{
			// The dialog requests an interstitial on every pass while it is shown.
			AdmobAdds.Load_Interstitial();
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
		
		
	}
}
