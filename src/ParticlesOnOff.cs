using UnityEngine;

public class ParticlesOnOff : MonoBehaviour {

	UIToggle toggle;

	void Start () {
		toggle = GetComponent<UIToggle>();
	}
	
	// Update is called once per frame
	void Update () {
		if(toggle.value) {
			MySettings.Particles = true;
		}else {
			MySettings.Particles = false;
		}
	}
}
