/*
 * Draws two buttons in the 1280x800 scaled GUI space, but only while the GirlAI on the object
 * tagged "Malala" has level false. Neither click runs any action here.
 */
using UnityEngine;

public class ShowFireButton : MonoBehaviour {
	public GUIStyle fireButtonStyle;
	public Rect fireButtonR;
	public GUIStyle zoomStyle;
	public Rect zoomStyleR;
	float native_width = 1280;
	float native_height = 800;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		
		float rx = Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx , ry, 1)); 

		// The tag lookup runs on every GUI pass.
		if(GameObject.FindGameObjectWithTag("Malala").GetComponent<GirlAI>().level == false)
		{
			if(GUI.Button(fireButtonR,string.Empty, zoomStyle))
			{
			}
			
			if(GUI.Button(zoomStyleR,string.Empty, fireButtonStyle))
			{
			}
			
		}
	}	
}
