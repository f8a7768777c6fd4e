using UnityEngine;
using System.Collections;

public class SpawnScript : MonoBehaviour {

	public GameObject zombie;


	/// <summary>
	/// 0 means ready. One zombie spawns at start, then one every 10 scaled seconds, so none spawn
	/// while paused.
	/// </summary>
	public int a;
	// Use this for initialization
	void Start () {

	a=0;
		
	}
	
	// Update is called once per frame
	void Update () {

		if(a==0)
		{
			a=1;
			Instantiate(zombie, transform.position, transform.rotation);
			
			StartCoroutine(wait());
			
			
		}
	}

	IEnumerator wait()
	{
		
		yield return new WaitForSeconds(10f);
		
		a=0;
	}
}
