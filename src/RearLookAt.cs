/*
 * Each frame, turns this object to face away from the target in local space, with the direction
 * shifted by position.
 */
using UnityEngine;

public class RearLookAt : MonoBehaviour {
	
	public Transform target;
	public Vector3 position;
	
	void Update () {
		Vector3 fwd = (transform.localPosition - target.localPosition);
		transform.localRotation = Quaternion.LookRotation(fwd + position);
	}
}
