using UnityEngine;
using UnityEngine.UI;

public class TimeManagerScript : MonoBehaviour {

	public Text TimeText;

	// Use this for initialization
	void Start () {
		

	
	}
	
	// Update is called once per frame
	void Update () {
		// Uses scaled frame time, so the countdown stops while Time.timeScale is 0.
		StaticVariables.targetTime -= Time.deltaTime;
		TimeText.text = ToHourseMinutesSeconds (StaticVariables.targetTime );

	}

	string  ToHourseMinutesSeconds( float seconds )
	{
		float Seconds = seconds % 60;
		
		int minutes = (int) seconds / 60; //Divide the seconds by 60 as there are 60 seconds in 1 minute.
		
		// Example: 125.7 seconds gives minutes 2 and Seconds 5.7, shown as "02:05".
		return ToDualDigit(minutes) + ":" + ToDualDigit((int) Seconds);

	}
	string  ToMinutesSeconds( float seconds )
	{
		
		float Seconds = seconds % 60;
		
		int minutes = (int) seconds / 60; //Divide the seconds by 60 as there are 60 seconds in 1 minute.
		
		// Whole minutes drop the seconds part, so 120 seconds reads "02Minutes".
		if(ToDualDigit((int) Seconds) !="00")
			return	
				ToDualDigit(minutes) + "Min, " + ToDualDigit((int) Seconds) + "Sec";

		else
			return
				ToDualDigit(minutes) + "Minutes";

	}
	/// <summary>
	/// Pads one-digit values only: 7 becomes "07", 12 stays "12".
	/// </summary>
	string  ToDualDigit(int value)
	{
		
		if(value < 10) {
			return "0" + value;
		}
		
		return string.Empty + value;
		
	}
}
