/*
 * On enable, hands each rigidbody of a parent PoseDoll to physics with gravity; each FixedUpdate
 * pins this object to the dragging hand.
 */
using UnityEngine;

public class HandTest : MonoBehaviour {

	void OnEnable()
	{
		PoseDoll temp = GetComponentInParent<PoseDoll>();
		if (temp)
		{
			for (int i = 0; i < temp.rigis.Length; i++)
			{
				temp.rigis[i].isKinematic = false;
				temp.rigis[i].detectCollisions = true;
				temp.rigis[i].useGravity = true;
			}
		}
	}



	void FixedUpdate()
	{
		transform.position = Player.playerComponents.draggindHand.position;
	}

}
