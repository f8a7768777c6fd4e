/*
 * Each frame counts the objects tagged Zombies and reads healthBarLength from the HealthControl on
 * the same object. From these it either loads GameOver, or saves the mission's unlock flag and
 * loads LevelCompleted. OnGUI only sets the scaling matrix, because both of its branches are
 * empty.
 */
using UnityEngine;

public class GameOverOrLevelCompleted : MonoBehaviour {

	public bool isGameOver;
	public bool isLevelCompleted;
	public GameObject[] totalZombies;
	public int totalZombie;
	public float native_width = 1280;
	public float native_height = 800;

	void Start () {
		isGameOver = false;
		isLevelCompleted = false;
	}
	
	void Update () {
		totalZombies = GameObject.FindGameObjectsWithTag("Zombies");
		totalZombie = totalZombies.Length;

		// HealthControl raises healthBarLength from -428 toward zero as damage is added, so this
		// branch needs the value above zero while zombies remain.
		if (totalZombie > 0 && gameObject.GetComponent<HealthControl>().healthBarLength > 0) { // Zombies still there and no health -- GAME OVER
			AdmobAdds.Load_Interstitial();
			Application.LoadLevel("GameOver");
			return;
		}
		if (totalZombie == 0 && gameObject.GetComponent<HealthControl>().healthBarLength < 0) { // All zombies killed and health is there -- LEVEL COMPLETED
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
			// The M1–M5 flags unlock missions in GirlAI's chooser. Scene 6 sets no flag, but its
			// index is still saved under loadedLevel.
			PlayerPrefs.SetInt("loadedLevel",Application.loadedLevel);
			Application.LoadLevel("LevelCompleted");
		}
	}


	void OnGUI() {	
		float currentResolutionWidthSizeRatio = Screen.width / native_width;
		float currentResolutionHeightSizeRatio = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentResolutionWidthSizeRatio, currentResolutionHeightSizeRatio  , 1)); // For gui adjustment


		if(isLevelCompleted){
		}
		else if(isGameOver){
		}
	}
}
