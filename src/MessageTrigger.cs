/*
 * Shows Text once when the player enters, then destroys itself.
 */
using UnityEngine;

public class MessageTrigger : MonoBehaviour {

public string Text = "Mac";

	void OnTriggerEnter(UnityEngine.Collider other) 
	{
		if (other.tag != "Player")
			return;		

		MessageLabel.ShowMessage(Text,true);
		Destroy(gameObject);
	}

}
