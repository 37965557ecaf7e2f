/*
 * Counts Update calls and, once more than a second has passed, shows the count and restarts it
 * from zero.
 */
using UnityEngine;

public class ShowFps : Liczba{
	public int Fps;
	float Czas;
	float sek;
	
	void Start () {
        StartLiczba();
        Czas = Time.time;
        Fps = 0;
	}
	
	void Update () {
		
		sek = Time.time - Czas;
		
		if(sek > 1)
		{
			
			UpdateNumber(Fps);	
			Fps = 0;
			Czas = Time.time;
		}
		else
		Fps += 1;
	}
}
