using UnityEngine;

/// <summary>
/// Every hook is empty, so this component adds no behaviour.
/// </summary>
public class ZombieGeneration : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
