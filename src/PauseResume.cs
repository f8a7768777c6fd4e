/*
 * Runs the in-mission pause overlay. Start records this scene's build index for the completion
 * screen's restart. Update sets Time.timeScale from isPause each frame, so changes made in OnGUI
 * take effect on the next Update. The pause button shows only when not paused and the Quiting
 * component on the same GameObject is not showing its dialog.
 */
using UnityEngine;

public class PauseResume : MonoBehaviour {

	public GUIStyle pauseStyle;
	public Rect pauseR;

	public Texture2D screenImageText;
	public Rect screenImageR;

	public GUIStyle resumeStyle;
	public Rect resumeR;

	public GUIStyle mainMenuStyle;
	public Rect mainMenuR;

	public GUIStyle exitStyle;
	public Rect exitR;

	public GUIStyle crossButtonStyle;
	public Rect crossButtonRect;

	public bool isPause;

	public float native_width = 1280;
	public float native_height = 800;


	// Use this for initialization
	void Start () {

		// The completion screen reads this key to reload the current scene.
		PlayerPrefs.SetInt("Level", Application.loadedLevel);

		isPause = false;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(isPause == true)
		{
			Time.timeScale = 0;
		}
		if(isPause == false)
		{
			Time.timeScale = 1;
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape only unpauses; it never pauses.
			isPause = false;
		}
	}

	void OnGUI()
	{
		
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx , ry, 1)); 
		
		// This needs a Quiting component on the same GameObject, so that pause and quit never
		// overlap.
		if(isPause == false && gameObject.GetComponent<Quiting>().isShowQuit == false)
		{

			if(GUI.Button(pauseR,string.Empty, pauseStyle))
			{
				AdmobAdds.Load_Interstitial();
				isPause = true;
				
			}

		}

		if(isPause == true)
		{
			AdmobAdds.Load_Interstitial();

			GUI.DrawTexture(screenImageR,screenImageText);

			if(GUI.Button(resumeR,string.Empty, resumeStyle))
			{
				isPause = false;
			}


			if(GUI.Button(mainMenuR,string.Empty, mainMenuStyle))
			{
				Application.LoadLevel("Level0");
			}

			// The cross button acts the same as resume.
			if(GUI.Button(crossButtonRect,string.Empty, crossButtonStyle))
			{
				isPause = false;
			}

		}
	}


}
