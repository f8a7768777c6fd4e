using UnityEngine;

public class SchoolGirlAnimationPlaying : MonoBehaviour {

	private Animator anim;

	// Use this for initialization
	void Start () {
	
		anim = gameObject.GetComponent<Animator>();

		// This needs an Animator with a bool parameter walk. It is set once and never cleared
		// here.
		anim.SetBool("walk", true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
