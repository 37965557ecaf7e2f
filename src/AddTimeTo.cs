/*
 * Trigger zone that adds 20 to the counter's StopClock each time a player-tagged collider enters,
 * repeated entries included.
 */
using UnityEngine;

public class AddTimeTo : MonoBehaviour {
    public misionFailCounter counter;

    private void OnTriggerEnter(Collider other) {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger") {
            return;
        }

        counter.StopClock += 20;
    }
}
