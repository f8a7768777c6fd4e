/*
 * When this object collides with the object carrying the tag GirlAI uses for girlsObject, damage
 * goes to the GameMaster's HealthControl: 2 in scenes 0–2, 4 in 3–4, and 6 from scene 5 up.
 */
using UnityEngine;

public class HandScript : MonoBehaviour {

	public GameObject gameMaster;

	// Use this for initialization
	void Start () {
		gameMaster = GameObject.FindGameObjectWithTag ("GameMaster");
	}


	void OnCollisionEnter (Collision col){
		if(col.gameObject.tag == "Malala")
		{
			if(Application.loadedLevel < 3){
				gameMaster.GetComponent<HealthControl>().CalculateCurrentHealth(2);
			}
			else if(Application.loadedLevel > 2 && Application.loadedLevel < 5){
				gameMaster.GetComponent<HealthControl>().CalculateCurrentHealth(4);
			}
			else{
				gameMaster.GetComponent<HealthControl>().CalculateCurrentHealth(6);
			}
		}
	}
}
