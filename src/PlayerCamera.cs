/*
 * Copies the player's position, not its rotation, each frame.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour 
{
    public Transform player;

	void Start () 
	{
	
	}

    void Update()
    {
        transform.position = player.position;
    }
}
