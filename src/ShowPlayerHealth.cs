using UnityEngine;

public class ShowPlayerHealth : Liczba {
    	// Use this for initialization
	void Start () {
        StartLiczba(); 
	}
	
	// Update is called once per frame
	void Update () {
        UpdateNumber((int)Player.playerInfo.Health);

	}
}
