/*
 * Tracks an enemy's health and turns hits into damage, hit reactions and death. Bullet and syringe
 * hits lower Health. Update calls Kill once Health reaches zero, and LateUpdate in that same frame
 * swaps the soldier for a posed ragdoll built from the recorded hit data. The soldier is listed in
 * MissionManager.Soldiers from Start until Kill.
 */
using UnityEngine;

public class EnamySoldier : MonoBehaviour {

	public float MaxHealth		= 29;
	public float NegativeHealthMax = -20;
	public float Health;
	private float Force			= 25;
	private bool dollCreated;
	private bool headHit;
	public bool dead;
	public bool canSeeBody = true;
	public Uniforms uniform = Uniforms.Civil;
	public int 					BulletHitFront;
	public int 					IsDead;

	public int 					hit0;
	public int 					hit1;
	public int 					Empty;

	private Animator animCont;
	public EnamyAI ai;
	public GameObject Weapon;
	public GameObject Doll;
	public GameObject DeadBody;
	public PoseDoll poseDoll;
	private Characterization characterization;
	public bool isImortal;
	public bool sleeping;
	[SerializeField]
	private string onDeathMessage = "OnDeath";
	[SerializeField]
	private GameObject sendDeathMessageTo;
	private SkinnedMeshRenderer skinn;
	private Vector3 buletdirection;
	private Vector3 buletPoint;
	public Transform trans;
	[SerializeField]
	private Transform healthTrans;
	void Awake()
	{
		tag			=	Tags.EnamySoldier;
		gameObject.layer = LayerMask.NameToLayer(Layers.Enamies);
		trans		=	transform;
		gameO		=	gameObject;
		animCont	=	GetComponent	<Animator>();

		skinn		=	GetComponentInChildren<SkinnedMeshRenderer>();

		characterization = GetComponent<Characterization>();
		ai			=	GetComponent<EnamyAI>();
		BulletHitFront	=	Animator.StringToHash("BulletHitFront");
		IsDead			=	Animator.StringToHash("IsDead");
		hit0			=	Animator.StringToHash("BulletHit.HitFromFront0");
		hit1			=	Animator.StringToHash("BulletHit.HitFromFront1");
		Empty			=	Animator.StringToHash("BulletHit.Empty");
		
	}
	void Start () 
	{
		Health			=	MaxHealth;
	
		// MaxHealth now holds its reciprocal, so Health * MaxHealth is a 0–1 fraction, e.g. 29
		// health after 10 damage shows 19/29 ≈ 0.66.
		MaxHealth		=	1/MaxHealth;
		MissionManager.Soldiers.Add(this);
	}

	void Update () 
	{
		if (!dead && Health <= 0)
		{
			Kill();
		}
	}
	public void HitByBullet(ref RaycastHit hit,Vector3 direction,int harmSize)
	{
		if (dead) return;
		if (Health < NegativeHealthMax) return;
		buletdirection	=	direction;
		buletPoint		=	hit.point;
		ai.isHarmed = true;
		if (!isImortal)
		{

			// A head collider multiplies damage by 1000, so any nonzero head harm drops Health far
			// below zero.
			if (hit.collider.tag == "EnamyHead")
				Health -= harmSize*1000;
			else
				Health -= harmSize;
		}
		EnamyHealth.ShowHealth(healthTrans, Mathf.Clamp01(Health * MaxHealth));
		switch(hit.collider.tag)
		{
			case "EnamyHead":
				// Head hits set Force to 0.01 for the doll, and later body hits do not restore it.
				Force = 0.01f;
				headHit = true;
			break;
			case "EnamySoldier":
				if (Health > 0)
					animCont.SetTrigger(BulletHitFront);
				
				headHit = false;
			break;
		}
	}
	private void Kill()
	{
		dead = true;
		Invoke("disableAnimator",0.1f);
		ai.isAlive = false;
		MissionManager.Soldiers.Remove(this);
	}
	/// <summary>
	/// Deactivates without Kill, so no doll is made and the soldier stays in
	/// MissionManager.Soldiers.
	/// </summary>
	public void RemoveFromGame ()
	{
		ai.isAlive = false;
		gameObject.SetActive (false);
	}
	private void disableAnimator()
	{
		animCont.enabled = false;

	}

	public void SyringeAttack()
	{
		if (dead) return;
		if (Health < NegativeHealthMax) return;
		// Drops Health by 1000 so Update kills the soldier next. sleeping and headHit are passed
		// on to the doll.
		Health -= 1000;
		sleeping = true;
		animCont.SetTrigger(BulletHitFront);
		headHit = true;
	}
	/// <summary>
	/// Detaches the weapon and turns on its physics and pickup components. Copies the hit data into
	/// Characterization, hides this object and spawns the Doll prefab at the same pose.
	/// </summary>
	private void InstantiateDoll()
	{
		if (Weapon != null)
		{
			Weapon.transform.parent = null;
			Rigidbody inst = Weapon.GetComponent<Rigidbody>();
			Weapon.GetComponent<BoxCollider>().enabled = true;
			Weapon.GetComponent<CollectibleWeapon>().enabled = true;
			Weapon.GetComponent<CollectableAmmo>().enabled = true;
			inst.isKinematic = false;
		}
		gameObject.SetActive(false);
		characterization.buletdirection = buletdirection;
		characterization.buletPoint = buletPoint;
		characterization.force = Force;
		characterization.headHit = headHit;
		characterization.material = skinn.material;
		characterization.sleeping = sleeping;
		characterization.uniform =  uniform;

		DeadBody = (GameObject)Instantiate(Doll,transform.position,transform.rotation);
		poseDoll						= DeadBody.GetComponent<PoseDoll>();
		poseDoll.Pose(characterization);
		dollCreated = true;
		animCont.enabled = false;
		if (sendDeathMessageTo)
			sendDeathMessageTo.SendMessage(onDeathMessage);
	}
	private void LateUpdate()
	{
		
		// Runs in the same frame as Kill because LateUpdate follows Update. dollCreated makes it
		// happen only once.
		if (dead && !dollCreated)
		{
			InstantiateDoll();
		}
	}
	private bool bodyFound;
	private GameObject gameO;
	public void BodyFound()
	{
		// Runs once per soldier, and only while it is alive, active and canSeeBody is set.
		if (bodyFound || dead || !gameO.activeInHierarchy || !canSeeBody) return;
		Debug.Log("BodyFound: " + gameObject.name);
		EnamyBeAgresive be = GetComponent<EnamyBeAgresive>();
		if (be)
			be.GoAgresiveLater();
		EnamyTalker talker = GetComponentInParent<EnamyTalker>();
		if (talker)
			talker.BodyFound();
		MessageLabel.ShowMessage(TextsAndMessages.DeadBody, true);
		Player.playerInfo.gunFired = 1;
		bodyFound = true;
	}

}
