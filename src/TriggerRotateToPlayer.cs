/*
 * On player entry, sets each listed soldier's yaw to face the player's position, keeping pitch and
 * roll. It then switches the trigger off.
 */
using UnityEngine;

public class TriggerRotateToPlayer : MonoBehaviour {
	public GameObject[] soldiers;

	void OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "PlayersAditionalTriger")
            return;
		
		Vector3 target = Singles.Player.position;
		foreach(var s in soldiers)
		{
			if(s != null)
			{
				Vector3 delta = target - s.transform.position;
				delta.y = 0;
				float angle = Vector3.Angle(Vector3.forward, delta);
				// Sign of x gives left-side targets a negative yaw. For example, delta (-1,0,1)
				// gives -45.
				angle *= Mathf.Sign(delta.x);

				delta = s.transform.eulerAngles;
				delta.y = angle;
				s.transform.eulerAngles = delta;
			}
		}
		enabled = false;
        gameObject.SetActive(false);
	}
}
