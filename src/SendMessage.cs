/*
 * On click, invokes the method named by message on the receiver's scripts.
 */
using UnityEngine;

public class SendMessage : MonoBehaviour {
    [SerializeField]
    GameObject reciver;

    [SerializeField]
    string message;

    private void OnClick () {
        reciver.SendMessage (message);
    }
}
