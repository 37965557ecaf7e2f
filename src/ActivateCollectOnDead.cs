using UnityEngine;

public class ActivateCollectOnDead : MonoBehaviour
{
    public EnamyAI soldier;
    public CollectibleUnlockDoors toactive;
    public Pointer pointer;
	// Use this for initialization
	void Start ()
    {
	
	}
    void DoorLocked()
    {
        gameObject.SetActive(true);
    }
	// Update is called once per frame
	void Update ()
    {
        if(soldier.isAlive == false)
        {
            pointer.Follow = soldier.gameObject;
            toactive.enabled = true;
            enabled = false;
        }
	}
}
