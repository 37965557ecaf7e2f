/*
 * Head bob for an object under a moving parent. Each frame it takes the parent's horizontal speed
 * from its change in position. While moving it advances a phase and sends FootSound twice per
 * cycle; when still it eases the phase back to a rest point. The phase is then turned into a small
 * sideways shift, a vertical dip and yaw/roll. It also writes Player.playerInfo.isPlayerMoveing.
 */
using UnityEngine;

public class PlayerBob : MonoBehaviour 
{
    public float BobSpeed = 1.9f;

    public float BobHSize = .4f;

    public float BobVSize = .04f;

    public float ComeBackSpeed = 2f;

    private float sinPos;

    private float startY;

    private float cos0;

    private bool step1 = true;

    private bool step2 = true;

    private Vector3 previesPos;

    private Transform trans;

    private Transform parent;


    void Start()
    {
        trans = gameObject.transform;
        parent = gameObject.transform.parent.transform;
        
        startY = trans.localPosition.y;
        cos0 = Mathf.Cos(0);
    }

	void Update () 
	{
        //детектируем передвижение
        Vector3 speed = (parent.position - previesPos) / Time.deltaTime;
        previesPos = parent.position;

        // Only x and z count, at 0.1 units per second, so vertical motion alone does not bob.
        if (speed.x > 0.1 || speed.x < -0.1 || speed.z > 0.1 || speed.z < -0.1)
        {
            Player.playerInfo.isPlayerMoveing = true;
            sinPos += BobSpeed * Time.deltaTime;
            //for sound
            if (sinPos > 2)
            {
                // The phase wraps every 2 units. The flags make each of the two steps, at 0.5 and
                // 1.5, sound once per cycle.
                sinPos -= 2;
                step1 =true;
                step2 =true;
            }
            if (sinPos > 0.5f && step1)
            {
                SendMessage("FootSound", null, SendMessageOptions.DontRequireReceiver);
                step1 = false;
            }
            if (sinPos > 1.5f && step2)
            {
                SendMessage("FootSound", null, SendMessageOptions.DontRequireReceiver);
                step2 = false;
            }
        }
        else
        {
            Player.playerInfo.isPlayerMoveing = false;
            // Rest points: below 0.5 the phase goes to 0, from 0.5 to 1.5 it goes to 1, and above
            // 1.5 it goes to 2. At each of these the sway and dip terms are zero.
            float toStep = 0f;
            if (sinPos > .5f)
            {
                toStep = 1;
            } 
            if (sinPos > 1.5f)
            {
                toStep = 2;
            }

            sinPos = Mathf.MoveTowards(sinPos, toStep, Time.deltaTime * ComeBackSpeed);
        }

        //vectors
        Vector3 pos = trans.localPosition;
        Vector3 rot = trans.localEulerAngles;

        float sinH = Mathf.Sin(sinPos * Mathf.PI) * BobHSize;
        // cos0 is 1, so the dip runs from -2*BobVSize up to 0. Example: phase 0.5 gives -0.08 with
        // the default 0.04, and sinH gives 0.4.
        float sinV = (Mathf.Cos(2 * sinPos * Mathf.PI) - cos0) * BobVSize;

        pos.x = sinH * 0.05f;
        pos.y = startY + sinV;

        rot.y = sinH;
        rot.z = sinH;

        trans.localEulerAngles = rot;
        trans.localPosition = pos;
	}
}
