/*
 * Copies the target's position and rotation onto this object every frame.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
	
	public Transform target;
	
	void Update()
	{
		transform.position = target.position;
		transform.rotation = target.rotation;
	}
}
