/*
 * Each frame, finds the object tagged destPoints and turns this object to face it.
 */
using UnityEngine;
public class LookAtTarget : MonoBehaviour {
	public Transform target;
	bool ArrowCheck=true;
	void Start(){



	
	}
	void Update () {
		target = GameObject.FindGameObjectWithTag ("destPoints").transform;
		transform.LookAt(target);
	}
}
