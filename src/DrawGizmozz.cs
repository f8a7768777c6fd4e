/*
 * Marks this object's position in the editor scene view with a yellow sphere of radius one.
 */
using UnityEngine;

public class DrawGizmozz : MonoBehaviour {
	void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(this.transform.position, 1.0f);
	}
}
