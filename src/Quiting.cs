/*
 * Escape toggles a quit dialog that freezes time and offers Yes to quit or No to resume.
 */
using UnityEngine;

public class Quiting : MonoBehaviour {

	public Texture2D quitText;
	public Rect quitR;

	public GUIStyle yesButtonStyle;
	public Rect yesButtonR;

	public GUIStyle noStyle;
	public Rect noR;

	public bool isShowQuit;

	public float native_width = 1280;
	public float native_height = 800;

	void Start () {
		isShowQuit = false;
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			isShowQuit = !isShowQuit;
			if (isShowQuit) {
			}
		}

	}

	void OnGUI() {
		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment
	

		// This runs on every OnGUI call while the dialog is open, so the interstitial load and the
		// timeScale of 0 repeat. Closing the dialog with Escape rather than No leaves time at 0.
		if (isShowQuit) {
			AdmobAdds.Load_Interstitial();
			Time.timeScale=0;
			GUI.DrawTexture(quitR,quitText);
			if (GUI.Button(yesButtonR,string.Empty,yesButtonStyle)){
				Application.Quit();
			}
			if (GUI.Button(noR,string.Empty,noStyle)){
				// Closing the dialog lets time run again.
				isShowQuit = false;
				Time.timeScale=1;
			}
		}
		
	}

}
