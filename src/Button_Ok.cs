/*
 * On click, sends message to receiver and requires some component there to handle it; with no
 * receiver set, it only logs.
 */
using UnityEngine;

public class Button_Ok : MonoBehaviour 
{
	
	[SerializeField]
	private GameObject receiver;
	[SerializeField]
	private string message = "Ok";
	
	public void OnClick()
	{
	    if (receiver)
	    {
		    receiver.SendMessage(message, SendMessageOptions.RequireReceiver);
	    }
	    else
	    {
		    Debug.Log("No  Receiver");
		}
	}
}
