// Stands in for the bike kit's camera controller, which can't be had here: it only keeps the
// hand-brake state that BikeHandBrake sets; CameraClass turns it off and on.
using UnityEngine;

public class BikeCamera : MonoBehaviour {
	public bool handBrake;

	public void BikeHandBrake(bool on) {
		handBrake = on;
	}
}
