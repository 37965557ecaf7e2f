using UnityEngine;

public class simulateOnClick : MonoBehaviour {

    public KeyCode key = KeyCode.B;

	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(key))
            SendMessage("OnClick");        
	}
}
