/*
 * Base for interactive pickups that register themselves as player commands. UpdateComm runs from
 * Start, from OnRemove and from its own timed Invoke; it checks IsValid and registers with
 * ActionCommand once the player is close enough and the subclass condition holds. If the item is
 * not valid yet, it polls again after a delay that grows with distance. While the renderer is
 * disabled, polling pauses and Update resumes it once the renderer becomes enabled. Kill stops the
 * polling and unregisters the item for good.
 */
using UnityEngine;

public abstract class CollectableItem : MonoBehaviour, ICommand {

	public string CommName;
	public float MaxDistanceSqr = 3.0f;
	public float MaxY = 1.0f;

	/// <summary>
	/// Set from outside; subclasses write their CommName into it when it is not null.
	/// </summary>
	public UILabel label {get;set;}
	public bool AlwaysActive;
	/// <summary>
	/// Once true, UpdateComm stops and IsValid returns false unless AlwaysActive is set.
	/// </summary>
	public bool isDead;
	
	private Renderer rend;
	protected Transform trans;
	
	/// <summary>
	/// Squared distance to the player, updated only when IsValid reaches the distance test;
	/// otherwise the last value is reused.
	/// </summary>
	private float distance;
	private float time;
	private bool notYetStart;

	public string GetCommName(){
		return CommName;
	}
	
	public void OnRemove(){
		UpdateComm();
	}
	
	public virtual void Start(){
		UpdateComm();
	}

	public virtual void Awake(){
		trans = transform;
		// GetComponentInChildren also checks this object itself; the parent lookup is only a
		// fallback.
		rend = GetComponentInChildren<Renderer>();
		if(!rend){
			rend = GetComponentInParent<Renderer>();	
		}
	}

	public virtual void Update(){
		if(notYetStart){
			// A missing renderer counts as visible, so registration also resumes when no renderer
			// was found.
			if(rend == null || rend.enabled){
				UpdateComm();
				notYetStart =  false;
			}
		}
	}

	private void UpdateComm(){
		if(isDead){
			return;
		}
		if(rend != null && !rend.enabled){
			notYetStart = true;
			return;
		}
		if(IsValid()){
			ActionCommand.RegisterComm(this);
		}else{
			// distance is squared, so 25 means 5 units and 100 means 10 units. At 7 units away,
			// for example, the check repeats every 0.6 seconds.
			time = 0.3f;
			if(distance > 25) time = 0.6f;
			if(distance > 100) time = 1.0f;
			// Invoke looks up the method by name, so renaming UpdateComm breaks the polling.
			Invoke("UpdateComm", time);
		}
	}

	public bool IsValid(){
		if(AlwaysActive){
			return true;
		}
		if(isDead){
			return false;
		}

		if(!AditionalCondition()){
			return false;
		}

		Vector3 Dist = Singles.Player.position - transform.position;
		distance = Dist.sqrMagnitude;
		// With the default 3, the player must be within about 1.73 units, counting height, and
		// also less than MaxY apart vertically.
		if(distance < MaxDistanceSqr && Mathf.Abs(Dist.y) < MaxY) return true;
		return false;
	}
	
	public void Kill(){
		// Cancelling first keeps a pending UpdateComm from registering the item again.
		CancelInvoke();
		isDead = true;
		ActionCommand.UnRegisterComm(this);
	}

	public abstract void Command();

	public abstract bool AditionalCondition();
}
