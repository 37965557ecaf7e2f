using UnityEngine;

// The soldier's suspicion. While his EnamyAI sees a player who is not in uniform, he targets him
// (angry icon) and his awareness grows on the HUD; at full awareness (after 4 s of sight, as the
// icon counts), when he is hurt or when he hears a shot he goes aggressive: his patrol stops and
// his EnamyShooter takes over. Out of sight the awareness falls again; it is 0 once he is dead.
public class EnamyBeAgresive : MonoBehaviour {
	public EnamyAI ai;
	public Transform head;
	/// <summary>
	/// Time.time at which he began targeting the player.
	/// </summary>
	public float PlayerTargetingTime;
	public float awarnesRise = 0.25f;
	public float awarnesFall = 0.25f;
	public float agresiveDelay = 1.5f;

	float awarnes;
	EnamyShooter shooter;

	public bool IsDead {
		get { return !ai.isAlive; }
	}

	void Awake() {
		ai = GetComponent<EnamyAI>();
		shooter = GetComponent<EnamyShooter>();
		EnamyEye eye = GetComponentInChildren<EnamyEye>();
		head = eye.transform.parent;
	}

	void Update() {
		if (IsDead)
			return;

		bool disguised = Player.playerInfo.isWermaht || Player.playerInfo.isOfficer;
		if (ai.seePlayer && !disguised) {
			if (!ai.IamTarget) {
				ai.IamTarget = true;
				PlayerTargetingTime = Time.time;
				IconAngry.Show(this);
			}
			awarnes = Mathf.Clamp01(awarnes + awarnesRise * Time.deltaTime);
		} else {
			ai.IamTarget = false;
			awarnes = Mathf.Clamp01(awarnes - awarnesFall * Time.deltaTime);
		}

		if (awarnes >= 1 || ai.isHarmed || ai.hearPlayer)
			GoAgresive();

		if (!Player.IsHudON())
			return;
		if (ShowAwarnes.GetSoldier() == ai || ai.PlayerTangensDis < ShowAwarnes.GetLastTang())
			ShowAwarnes.UpdateAwarnes(awarnes, awarnes > 0 ? ai.PlayerTangensDis : 1000, ai);
		if (awarnes > 0)
			HUD.DrawSenseProgresBar(awarnes, AngleOnScreen(), ai.lastDistanceToTargetSqr);
	}

	// Dead (his object is switched off in that frame), he leaves no awareness or sense bar on the
	// HUD, on or off.
	void OnDisable() {
		if (!IsDead)
			return;
		if (awarnes > 0)
			HUD.HideAllBars();
		awarnes = 0;
		if (ShowAwarnes.GetSoldier() == ai)
			ShowAwarnes.UpdateAwarnes(0, 1000, ai);
	}

	// Where the soldier stands around the player's view, in degrees (0 straight ahead).
	float AngleOnScreen() {
		Vector3 toMe = transform.position - Singles.MainCamera.position;
		toMe.y = 0;
		Vector3 forward = Singles.MainCamera.forward;
		forward.y = 0;
		float angle = Vector3.Angle(forward, toMe);
		return Vector3.Cross(forward, toMe).y > 0 ? -angle : angle;
	}

	public void GoAgresive() {
		if (IsDead || shooter.enabled)
			return;
		CancelInvoke("GoAgresive");
		EnamyPatrol patrol = GetComponent<EnamyPatrol>();
		if (patrol)
			patrol.enabled = false;
		EnamyPatrol2 patrol2 = GetComponent<EnamyPatrol2>();
		if (patrol2)
			patrol2.enabled = false;
		EnamyPatrolGuard guard = GetComponent<EnamyPatrolGuard>();
		if (guard)
			guard.enabled = false;
		ai.IamTarget = true;
		shooter.enabled = true;
	}

	/// <summary>
	/// Aggressive with the player already spotted, without the shooter's reflex time.
	/// </summary>
	public void GoAgresiveImidietly() {
		GoAgresive();
		shooter.targetSpot = true;
	}

	public void GoAgresiveLater() {
		Invoke("GoAgresive", agresiveDelay);
	}
}
