using UnityEngine;

public class ScreenShot : MonoBehaviour {

    int NumScreen 
			;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

}
