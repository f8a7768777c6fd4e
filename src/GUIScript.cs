/*
 * Draws fire and zoom image buttons on a 1280×800 layout scaled to the real screen; a click is
 * detected but triggers nothing here.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour {

	public GUIStyle fireButtonStyle;
	public Rect fireButtonR;

	public GUIStyle zoomStyle;
	public Rect zoomStyleR;

	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI() {

		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		// Scaling by screen size over the native size lets every Rect be authored at 1280×800; at
		// 1920×1080 each unit stretches 1.5 wide and 1.35 high.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment

		if (GUI.Button(fireButtonR,string.Empty,fireButtonStyle)) {
		}

		if (GUI.Button(zoomStyleR,string.Empty,zoomStyle)) {
		}
	}
}
