/*
 * Plays the attack2 animation while inside a trigger tagged NearToMalala, unless crawl or
 * beginToCrawl is playing. Leaving the trigger stops new attack crossfades.
 */
using UnityEngine;

public class ZombiesAttacking : MonoBehaviour {

	public bool _isPlaying;

	// Use this for initialization
	void Start () 
	{
		_isPlaying = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(_isPlaying == true)
		{
			if(!gameObject.animation.IsPlaying("crawl") && !gameObject.animation.IsPlaying("beginToCrawl"))
			{
				animation.CrossFade("attack2");
			}
		} 
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "NearToMalala")
		{
			_isPlaying = true;

		}

	}

	
	void OnTriggerExit(Collider col)
	{
		
		if(col.gameObject.tag == "NearToMalala")
		{
			_isPlaying = false;
			
		}
	
	}



}
