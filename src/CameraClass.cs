using UnityEngine;

public class CameraClass : MonoBehaviour {
 
	public Transform target;
	Vector3 point;
	float speedMod = 10f;
	
	// Use this for initialization
	void Start () {
	point = target.transform.position;
	transform.LookAt(point);
	}
	
	// Update is called once per frame
	void Update () {
	//move the Camera  when level is finshed
		if(StaticVariables.RotateAroundCheck)
		{
			// BikeCamera is turned off during the orbit so it does not override this rotation.
			GetComponent<BikeCamera>().enabled = false;
			point = target.transform.position;
			// Orbits the target about the vertical axis at 50 degrees per second (5 × 10).
			transform.RotateAround(point,new Vector3(0,5,0),5 * Time.deltaTime * speedMod);
		}
		// LevelCompleted clears RotateAroundCheck at the same moment and turns BikeCamera back on
		// itself, since GameManager may clear isLevelCompleted before this Update sees it.
		if(StaticVariables.isLevelCompleted)
			GetComponent<BikeCamera>().enabled = true;
	}
}
