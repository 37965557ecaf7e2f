/*
 * Hands an enemy between running (EnamyTrigerRunner), shooting (EnamyShooter) and cover
 * (EnamyWallCover) by enabling and disabling those components based on ai.seePlayer and
 * runner.Finish. EnamyBeAgresive is switched off at start.
 */
using UnityEngine;

public class EnamyRunnerFinish : MonoBehaviour {
	public bool IgnorePlayer;
	public bool ContinueOnLost;
	public bool InCover;
	private EnamyShooter shooter;
	private EnamyTrigerRunner runner;
	private EnamyWallCover cover;
	private EnamyAI ai;
	private bool agressive;
	void Awake()
	{
		ai		=	GetComponent<EnamyAI>();
		shooter	=	GetComponent<EnamyShooter>();
		runner	=	GetComponent<EnamyTrigerRunner>();
		cover	=	GetComponent<EnamyWallCover>();

	}
	void Start () 
	{
		EnamyBeAgresive agresive = GetComponent<EnamyBeAgresive>();
		if (agresive)
			agresive.enabled = false;
	}
	
	void Update () 
	{
		if (!IgnorePlayer && ai.seePlayer && !agressive)
		{
			Invoke("GoAgressive",0.3f);
		}
		if (!ai.seePlayer && agressive && !runner.Finish && ContinueOnLost)
		{
			Invoke("ContinueRun",0.2f);
		}
		if (runner.Finish)
		{
			if (InCover) Cover();
			else
				GoAgressive();
		}
	}
	private void GoAgressive()
	{
		agressive = true;
		shooter.enabled = true;
		runner.enabled = false;
		// With ContinueOnLost and an unfinished run, this component stays on, so Update can resume
		// the run once the player is lost.
		if (!ContinueOnLost || runner.Finish)
			this.enabled = false;
	}
	private void Cover()
	{
		cover.enabled = true;
		this.enabled = false;
	}
	private void ContinueRun()
	{
		// Skipped if the run finished while the Invoke was pending.
		if (runner.Finish) return;
		agressive =	false;
		shooter.enabled = false;
		runner.enabled = true;
	}
}
