using UnityEngine;

/// <summary>
/// All hooks, including the trigger handler, are empty, so attaching this does nothing.
/// </summary>
public class MalalaMovingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider col)
	{

	} 

}
