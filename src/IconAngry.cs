/*
 * Moves a single icon above the EnamyBeAgresive soldier that sees and targets the player. Each
 * frame it faces the camera and fades when close. It switches texture after two seconds of
 * targeting, and after four seconds it makes the soldier aggressive.
 */
using UnityEngine;

public class IconAngry : MonoBehaviour
{

	public float Y = 2.2f;
	public EnamyBeAgresive Follower; 
	private MeshRenderer pointerRenderer;
	private static IconAngry instence;
	private float timer ;
	private bool agresiveMessage;
	public Texture Angry;
	public Texture AngryVery; 

	public static void Show(EnamyBeAgresive falower)
	{
		instence.Follower = falower;
		instence.pointerRenderer.enabled = true;
	}

	public static EnamyBeAgresive GetFollower()
	{
		return instence.Follower;
	}

	void OnDestroy()
	{
		instence = null;
	}

	void Awake()
	{
		instence = this;
		pointerRenderer = GetComponentInChildren<MeshRenderer>();
	}

	void Update()
	{
		if (Follower == null)
			return;

		if (Follower.IsDead)
		{
			Follower = null;
			pointerRenderer.enabled = false;
			return;
		}

		if (pointerRenderer.enabled)
		{
			// make icon inviseble if player 
			// is Too close
			Color c = pointerRenderer.material.GetColor("_Color");
			Vector3 dir = Singles.MainCamera.position-transform.position;
			transform.rotation = Quaternion.LookRotation(dir);
			// Alpha is squared camera distance minus 2, clamped to 0..1. For example, a squared
			// distance of 2.5 gives an alpha of 0.5, and a squared distance of 3 or more is fully
			// opaque.
			c.a = Mathf.Clamp01(dir.sqrMagnitude - 2);
			pointerRenderer.material.SetColor("_Color", c);
			// move icon to over head 
			Vector3 pos = Follower.head.position;
			pos.y += Y;
			transform.position = pos;


			if (timer > 2.0f)
			{
				pointerRenderer.material.SetTexture("_MainTex", AngryVery);
			}
			if (timer < 2.0f)
			{
				pointerRenderer.material.SetTexture("_MainTex", Angry);
			}

		}

		// nie dziala gdy alarm lub Iam target
		if (AlarmTrigger.IsAlarmOn || !Follower.enabled || !Follower.ai.seePlayer || !Follower.ai.IamTarget
			|| Follower.ai.lastDistanceToTargetSqr>144) 
		{
			// Reached when the alarm is on, the soldier script is disabled, the soldier loses
			// sight of or stops targeting the player, or lastDistanceToTargetSqr exceeds 144,
			// which is 12 units.
			Follower = null;
			pointerRenderer.enabled = false;
		}
		// uczyn wezytelnym
		else
		{
			pointerRenderer.enabled = true;
			 // timer is how long the soldier has targeted the player, and the texture choice above
			 // reads it on the next frame. Past 4 seconds the soldier goes aggressive every frame,
			 // but the message is shown only the first time.
			 timer = Time.time - Follower.PlayerTargetingTime;
			if (timer > 4.0f)
			{
				Follower.GoAgresive();
				if (!agresiveMessage)
				{
					agresiveMessage = true;
				   MessageLabel.ShowMessage(TextsAndMessages.PistSoldier, true); 
				}
			}
		}
	}
}
