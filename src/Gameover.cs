/*
 * Freezes the game and draws a Game Over panel while the static isOver flag is true, offering to
 * restart the current scene or return to Level0. Since isOver is public and static it can be
 * raised from outside, and Start clears it on each load.
 */
using UnityEngine;

public class Gameover : MonoBehaviour {
	public static bool isOver = false;
	public GUIStyle gOver_back;
	public Rect gOver_backR;
	public GUIStyle gOver_Pan;
	public Rect gOver_PanR;
	public GUIStyle gOver_btn;
	public Rect gOver_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	private int load;
	
	float native_width = 1280;
	float native_height = 800;

	// Use this for initialization
	void Start () {
		isOver = false;
		load = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (isOver) {
			Time.timeScale=0;
		}
	}
	
	void OnGUI()
	{
		GUI.depth = -1000;
		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment
		
		if(isOver==true){
			// OnGUI can run several times per frame, so load limits the automatic interstitial
			// load to the first call after the panel appears.
			if(load == 1){
				load = 2;
				AdmobAdds.Load_Interstitial();
			}
			Time.timeScale=0;
			GUI.Box(gOver_backR,"Game Over",gOver_back);
			GUI.Box(gOver_PanR,string.Empty,gOver_Pan);
			GUI.Button(gOver_btnR,string.Empty,gOver_btn);
			
			if (GUI.Button(restartR,"Restart Mission",restart)){
				AdmobAdds.Load_Interstitial();
				// timeScale persists across scene loads, so it is restored before loading;
				// otherwise the new scene would start frozen.
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if (GUI.Button(MainMenuR,"Exit",MainMenu)){
				AdmobAdds.Load_Interstitial();
				Time.timeScale=1;
				Application.LoadLevel("Level0");
			}
		}
	}
}
