using UnityEngine;

/// <summary>
/// Spawns a per-mission number of random zombies, one per spawn point, when the mission scene
/// starts.
/// </summary>
public class GameMaster : MonoBehaviour {

	public GameObject[] spawnPoints;
		
	public GameObject[] zombies;
	
	public int totalZombiesSpawned;

	// Use this for initialization
	void Start () {
	
		// Spawn points must be named SpawnPoint1 to SpawnPoint12 in the scene.
		spawnPoints = new GameObject[12];
		zombies = new GameObject[3];

		for (int i=0; i<spawnPoints.Length; i++) {
			spawnPoints[i] = GameObject.Find("SpawnPoint"+(i+1));
		}

		zombies[0] = (GameObject)Resources.Load ("FatZombie",typeof(GameObject));
		zombies[1] = (GameObject)Resources.Load ("FemaleZombie",typeof(GameObject));
		zombies[2] = (GameObject)Resources.Load ("MaleZombiePrefab",typeof(GameObject));

		// Scene 6 spawns 13 zombies over the 12 spawn points, so the 13th starts again at the
		// first.
		if (Application.loadedLevel == 1) {
			totalZombiesSpawned = 4;
		}
		else if(Application.loadedLevel == 2) {
			totalZombiesSpawned = 6;
		}
		else if(Application.loadedLevel == 3) {
			totalZombiesSpawned = 7;
		}
		else if(Application.loadedLevel == 4) {
			totalZombiesSpawned = 9;
		}
		else if(Application.loadedLevel == 5) {
			totalZombiesSpawned = 11;
		}
		else if(Application.loadedLevel == 6) {
			totalZombiesSpawned = 13;
		}

		// Randomly spawn zombies at the spawning points.
		for (int i=0;i<totalZombiesSpawned;i++) {
			int randomZombieIndex = Random.Range(0,3);
			// Spawn point i is used for zombie i, wrapping round to the first past the last.
			Instantiate(zombies[randomZombieIndex],spawnPoints[i % spawnPoints.Length].transform.position,spawnPoints[i % spawnPoints.Length].transform.rotation);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
