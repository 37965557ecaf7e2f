/*
 * When this object is disabled, the first observer that currently sees the player turns aggressive
 * and shows a warning.
 */
using UnityEngine;

public class SeeMeTake : MonoBehaviour {

    public EnamyBeAgresive[] observers;

    void OnDisable()
    {
        foreach (EnamyBeAgresive observer in observers)
        {
            // Finding if any soldier is obrserving
            if (observer && observer.ai && observer.ai.seePlayer)
            {
                observer.GoAgresive();
                MessageLabel.ShowMessage("Officer saw you taking the key!!!", true);
                // Stops after one observer, so the message appears once.
                break; 
            }
        }
    }
}
