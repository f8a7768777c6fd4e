using UnityEngine;

/// <summary>
/// None of the hooks does anything, so attaching this changes no behaviour.
/// </summary>
public class SoundP : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
