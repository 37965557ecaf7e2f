/*
 * Holds pause, volume and icon-size values as inspector fields; Start and Update do nothing.
 */
using UnityEngine;

public class settingTest : MonoBehaviour {

    public bool Pause;
    public float MasterVolume = 1;
    public float MusicVolume;
    public float FxVolume;
    public bool LargeIcons; 

	void Start () {

	}
	
	void Update () {
	
	}
}
