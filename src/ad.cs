using UnityEngine;

public class ad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// This needs a legacy Animation with an attack2 clip. The 0.1 second fade restarts every
		// frame.
		animation.CrossFade("attack2",0.1f);

	}
}
