/*
 * Moves this object sideways at 1.5 units per second every frame: left in scenes 1, 3 and 5, and
 * right in scenes 2, 4 and 6. It also keeps its AudioSource in step with the saved Sound setting
 * and with the pause state.
 */
using UnityEngine;

public class AmbulanceScript : MonoBehaviour {

	public bool isMoving;
	public float totalTime;
	public int ab;

	public GameObject red1;

	void Start () {
		// A stored Sound value of 1 turns the audio off. Any other value, including the 0 that
		// GetInt returns for a missing key, leaves it on.
		if (PlayerPrefs.GetInt("Sound") == 1) {
			GetComponent<AudioSource>().enabled = false;
		}
		else {
			GetComponent<AudioSource>().enabled = true;

		}
		isMoving = true;
		totalTime = 1.0f;
		ab = 1;
	}
	
	void Update () {
		totalTime = totalTime - Time.deltaTime;

		if (totalTime < 0.0f) {
			totalTime = 1.0f;
		}

		if (totalTime < 1.0f && totalTime > 0.0f && ab == 1) {
			ab=2;
		}


		if (isMoving || !isMoving) 
		{
			if (Application.loadedLevel == 1 || Application.loadedLevel == 3 || Application.loadedLevel == 5) {
				transform.Translate(-Vector3.right * Time.deltaTime*1.5f);
			}
			if (Application.loadedLevel == 2 || Application.loadedLevel == 4 || Application.loadedLevel == 6) {
				transform.Translate(Vector3.right * Time.deltaTime*1.5f);
			}
		}

		if (PlayerPrefs.GetInt("Sound") == 1) {
			GetComponent<AudioSource>().enabled = false;
		}
		else {
			GetComponent<AudioSource>().enabled = true;
			// While paused the clip is muted rather than stopped, and Play is called again only
			// once the clip is no longer playing.
			if (GameObject.Find("GameMaster").GetComponent<PauseResume>().isPause) 
			{
				audio.mute = true;
			}
			else
			{
				audio.mute = false;
				if (!audio.isPlaying) 
				{
					audio.Play();
				}
			}
		}
	}
}
