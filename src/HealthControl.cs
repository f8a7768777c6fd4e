/*
 * Tracks damage in healthBarLength, which starts at -428 and rises toward 0 as
 * CalculateCurrentHealth adds hits. Update recolours the bar, clamps the value and copies it into
 * the bar Rect's height, and it loads GameOver once the value passes 1. OnGUI hides the bar while
 * Quiting or PauseResume on the same object is showing.
 */
using UnityEngine;

public class HealthControl : MonoBehaviour {
	
	public Texture2D healthBarText;
	public Rect healthBarR;
	public int maxHealth;
	public int currentHealth;
	
	public GUIStyle healthStyle;
	public Rect healthRect;

	public Texture2D temptex;
	public Texture2D green,red,yellow;
	
	// bar position
	public int healthBarLength;

	public float native_width = 1280;
	public float native_height = 800;

	void Start () {
	
		green = (Texture2D) Resources.Load("greenBar", typeof(Texture2D));
		yellow = (Texture2D) Resources.Load("yellowBar", typeof(Texture2D));
		red = (Texture2D) Resources.Load("redBar", typeof(Texture2D));

		healthBarLength = -428;

		healthRect.height = healthBarLength;

		maxHealth = 100;
		currentHealth = maxHealth;
	}
	
	public void CalculateCurrentHealth(int curHealth){
		
		// Both values rise by the same amount, so currentHealth climbs from 100 in step with the
		// bar; it is never clamped.
		currentHealth += curHealth;
		healthBarLength += curHealth;
	}
	
	
	void Update () {
		// This is checked before clamping. A hit lifting the value from -1 to 5 loads GameOver,
		// while exactly 1 is left alone and is clamped to 0 below.
		if(healthBarLength > 1)
		{
			healthBarLength = 0;
			Application.LoadLevel("GameOver");
		}

		if (healthBarLength < -250) {
			temptex = green;
			healthStyle.normal.background = temptex;
			}
		// Exactly -250, and the range from -120 to -80, match no band, so the bar keeps its
		// previous colour.
		if (healthBarLength < -120 && healthBarLength > -250) {
			temptex = yellow;
			healthStyle.normal.background = temptex;
		}
		if (healthBarLength > -80) {
			temptex = red;
			healthStyle.normal.background = temptex;
		}
		
		if (healthBarLength < -428) {
			healthBarLength = -428;
		}
		if (healthBarLength > 0) {
			healthBarLength = 0;		
		}
		
		healthRect.height = healthBarLength;
	}
	
	void OnGUI()
	{
		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment
		
		if (!gameObject.GetComponent<Quiting> ().isShowQuit && !gameObject.GetComponent<PauseResume> ().isPause) {
			GUI.Box (healthRect,string.Empty,healthStyle);
			GUI.DrawTexture(healthBarR,healthBarText);
		}
	}
	
}
