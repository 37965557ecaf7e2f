using UnityEngine;

public class AllarmON : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!AlarmTrigger.IsAlarmOn) {
			Invoke ("MessageE", 2f);

			AlarmTrigger.IsAlarmOn = true;
			enabled = false;
		}
	}

	void MessageE () {
		MessageLabel.ShowMessage (TextsAndMessages.Escape, true);
	}
}
