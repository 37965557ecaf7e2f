using UnityEngine;

public class Collectable : MonoBehaviour
{
    public int Health;
    public int ammo45ACP;
    public int ammo9mm;

	// Use this for initialization
	void Start ()
    {
	
	}
	
}
