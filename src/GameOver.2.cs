/*
 * Shows the failure screen over a full-size background, with buttons to replay the saved level,
 * return to the main menu or quit. Escape toggles a quit dialog, which replaces those buttons
 * while it is open. An ad is loaded on start, and each time the dialog opens one ad is shown and
 * the next is loaded.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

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

	public Texture2D quitText;
	public Rect quitR;
	
	public GUIStyle yesButtonStyle;
	public Rect yesButtonR;
	
	public GUIStyle noStyle;
	public Rect noR;

	public bool isShowQuit;

	public float native_width = 1280;
	public float native_height = 800;

	void Start() {
		StartApp.StartAppWrapper.loadAd();
		// Sizing the background to the native 1280×800 lets the scaled GUI matrix stretch it over
		// the whole screen.
		backgroundRect.width = native_width;
		backgroundRect.height = native_height;
		isShowQuit = false;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			isShowQuit = !isShowQuit;
			if (isShowQuit) {
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
			}
		}
	}

	void OnGUI() {

		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment

		GUI.DrawTexture(backgroundRect,backgroundText);

		if (!isShowQuit) {
			GUI.DrawTexture(screenRect,screenText);
			GUI.Label(gameOverR,"Mission  Failed!",gameOverText);
			if (GUI.Button(restartR,string.Empty,restartStyle)) {
				// Replays the scene index saved under the Level key; if that key was never saved,
				// GetInt gives 0 and the first scene in the build loads.
				Application.LoadLevel(PlayerPrefs.GetInt("Level"));
			}
			if (GUI.Button(mainMenuR,string.Empty,mainMenuStyle)) {
				Application.LoadLevel("Level0");
			}
			if (GUI.Button(exitR,string.Empty,exitStyle)) {
				Application.Quit();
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
