/*
 * Hides this coin and increments StaticVariables.CoinCollected when a Player-tagged collider stays
 * in its trigger.
 */
using System;
using UnityEngine;

public class CoinScript : MonoBehaviour
{
	
	void OnTriggerStay(Collider col)
	{
		if (col.transform.tag.Equals("Player"))
		{
			gameObject.SetActive(false);
			StaticVariables.CoinCollected++;
		}
		
	}
	
	
}
