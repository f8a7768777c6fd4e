/*
 * Plays the attack clip once on start, and gives other code two methods that play clips on demand.
 * Each frame it applies the stored "Sound" value. A value of 1 mutes this source and disables the
 * AudioSource and AudioListener on the object tagged Player, and any other value re-enables them.
 */
using UnityEngine;

public class SoundPlaying : MonoBehaviour {

	public AudioClip zombieGetsAttackedSound;

	public AudioClip girlScream;

	public int temp1;
	// Use this for initialization
	void Start () 
	{

		audio.PlayOneShot(zombieGetsAttackedSound);


	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This keeps a copy of the stored value in a public field.
		temp1 = PlayerPrefs.GetInt("Sound");

		if( PlayerPrefs.GetInt("Sound")==1)
		{
			audio.mute = true;
			GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().enabled = false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<AudioListener>().enabled = false;
		}
		else
		{
			audio.mute = false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().enabled = true;
			GameObject.FindGameObjectWithTag("Player").GetComponent<AudioListener>().enabled = true;
		}
	}


	public void ZombieGetsAttacked()
	{
		audio.PlayOneShot(zombieGetsAttackedSound);
	}

	public void GirlScream()
	{

		audio.PlayOneShot(girlScream);
	}

}
