/*
 * Moves toward the object tagged Ambulance, choosing animation and speed by distance. Within 3
 * units it attacks, lowering health through HealthControl on GameMaster at most once in each
 * 2-second cycle and stopping the ambulance. A collision with a FrontCol object marks it dead, so
 * it plays a fall and is destroyed.
 */
using UnityEngine;

public class ZombieScript : MonoBehaviour {

	public GameObject ambulance;

	public float Speed = 1.5f;	
	public float distance;

	public int isDead;
	public float totalTime;
	public int ab;

	void Start () {
		
		ambulance = GameObject.FindGameObjectWithTag("Ambulance");
		isDead = 0;

		totalTime = 2.0f;
		ab = 1;

	}
	
	// Update is called once per frame
	void Update () {
		
		distance = Vector3.Distance(transform.position, ambulance.transform.position);

		// The timer counts down from 2 and resets to 2 when it goes below 0, which also re-arms
		// ab; each cycle lasts about 2 seconds.
		totalTime -= Time.deltaTime;

		if(totalTime < 0)
		{
			totalTime = 2.0f;
			ab = 1;
		
		}
		if(isDead == 0)
		{

			// Below 3 it attacks. The walk branch therefore covers 3 up to 15, at speed 2.5, and
			// 15 or more runs at 3.
			if ( distance < 3.0f )
			{
				
				animation.CrossFade("attack2");
				// Damage can only land in the first second of a cycle. The first frame in that
				// window deals 12 to 14, since the int Range excludes 15, and stops the ambulance;
				// later frames in the window set it moving again.
				if(totalTime > 1.0f && totalTime < 2.0f )
				{
					if(ab == 1)
					{
						ab = 2;
						GameObject.Find("GameMaster").GetComponent<HealthControl>().CalculateCurrentHealth(Random.Range(12,15));
						GameObject.FindGameObjectWithTag("Ambulance").GetComponent<AmbulanceScript>().isMoving = false;
					}
					else
					{
						GameObject.FindGameObjectWithTag("Ambulance").GetComponent<AmbulanceScript>().isMoving = true;
					}
				}
			} 
			else if( distance > 2.0f && distance < 15.0f)   
			{
				Speed = 2.5f;
				animation.CrossFade("walk",0.6f);
				
				Quaternion rotation = Quaternion.LookRotation((ambulance.transform.position - transform.position).normalized);
				transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 5.0f);
				
				transform.position = Vector3.MoveTowards (transform.position,ambulance.transform.position , Time.deltaTime * Speed);
			}
			else
			{
				animation.CrossFade("run");
				
				Speed = 3f; 
				
				Quaternion rotation = Quaternion.LookRotation((ambulance.transform.position - transform.position).normalized);
				transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * 5.0f);
				
				transform.position = Vector3.MoveTowards (transform.position,ambulance.transform.position , Time.deltaTime * Speed);
			}
		}
		else if( isDead > 0 )
		{

				animation.CrossFade("fallBack",1.0f);
				// Any count above 0 counts as dead, and the destroy is scheduled again on every
				// frame until the object is gone.
				Destroy(gameObject,2.0f);
		}

		
        
    }

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "FrontCol")
		{
			isDead ++;		
		}
	}
  }
