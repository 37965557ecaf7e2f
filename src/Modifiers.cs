using UnityEngine;

// A soldier's hearing ranges, squared (10 units for loud steps, 40 for shots).
[System.Serializable]
public class Modifiers {
	public float RangeToHearLoudStepsSqr = 100;
	public float RangeToHearShootsSqr = 1600;
}
