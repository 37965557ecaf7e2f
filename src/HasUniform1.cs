/*
 * Keeps the hinge disabled until the player is an officer, then enables it. If a watched soldier
 * is harmed first, it switches off and cleans up any running OfficerOnly scene.
 */
using UnityEngine;

public class HasUniform1 : MonoBehaviour 
{

	public OpenDoorHinge door;
	public EnamyAI[]  ToHarmCheck;
	OfficerOnly offc;
	// Use this for initialization
	void Start () 
	{
		door.enabled = false;
		offc = GetComponent<OfficerOnly>();
	}
	
	// Update is called once per frame
	void Update () 
	{
			foreach (EnamyAI ai in ToHarmCheck)
			{
				if (ai.isHarmed)
				{
				gameObject.SetActive(false);
					if (offc.sceneStarted)
						offc.Clean();
				}
			}
		if (Player.playerInfo.isOfficer)
		{
			door.enabled = true;
			gameObject.SetActive(false);
		}
	}
}
