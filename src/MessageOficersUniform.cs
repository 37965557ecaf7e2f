/*
 * Shows Text once when the player enters wearing an officer's uniform, then destroys itself; other
 * entries leave it in place.
 */
using UnityEngine;

public class MessageOficersUniform : MonoBehaviour
{

    public string Text = "Officer's uniform makes you easy to recognize by other officers";

    void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.tag != "Player" || !Player.playerInfo.isOfficer)
            return;

        MessageLabel.ShowMessage(Text, true);
        Destroy(gameObject);
    }

}
