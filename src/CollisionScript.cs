/*
 * Deactivates this object while it touches a collider tagged Checkpoint.
 */
using System;
using UnityEngine;

public class CollisionScript : MonoBehaviour
{

		private void OnCollisionStay (Collision col)
		{
				if (col.transform.tag.Equals ("Checkpoint")) {
						gameObject.SetActive (false);
				}
		}
}
