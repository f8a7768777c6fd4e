/*
 * Spawns zombies when the scene starts and keeps the attached audio looping. Each zombie comes
 * from a prefab in Resources and is placed at SpawnPoint1 onward.
 */
using UnityEngine;

public class bbb : MonoBehaviour {

	public GameObject[] spawnPoints;
	public GameObject zombie;
	public int loadedLevel, tempValue;


	// Use this for initialization
	void Start () {
		zombie = (GameObject)Resources.Load("MaleZombiePrefab", typeof(GameObject));	
		spawnPoints = new GameObject[7];
		for(int i = 0; i < spawnPoints.Length; i++)
			spawnPoints[i] = GameObject.Find("SpawnPoint" + (i+1));

		loadedLevel = Application.loadedLevel;
		// The count is the level index plus two for levels 1 to 5, so level 3 spawns five zombies
		// at SpawnPoint1 to SpawnPoint5. Any other level keeps the current tempValue.
		if (loadedLevel == 1)
			tempValue = 3;
		else if (loadedLevel == 2)
			tempValue = 4;
		else if (loadedLevel == 3)
			tempValue = 5;
		else if (loadedLevel == 4)
			tempValue = 6;
		else if (loadedLevel == 5)
			tempValue = 7;
		
		for(int i = 0; i < tempValue; i++)
			Instantiate(zombie, spawnPoints[i].transform.position, spawnPoints[i].transform.rotation);
	
	}
	 void Update()
	{
		audio.loop = true;
			if (!audio.isPlaying)
			{
				audio.Play();
			}
	}

}
