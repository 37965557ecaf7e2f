using UnityEngine;
using UnityEngine.UI;

//steals secret code.
public class Mission_2 : MissionBase, IMission
{
	[SerializeField]
	EnamySoldier radioOfficer;
	[SerializeField]
	Transform alarmSaveZone;
	[SerializeField]
	Transform pointerEnd;
	[SerializeField]
	GameObject setBomb;
	[SerializeField]
	GameObject trigerGotCode;
	[SerializeField]
	GameObject pointerKey;
	bool music;
	bool missionEnded;

	[SerializeField]
	OpenDoorHinge doorBlocked;


	public override void Init(MissionManager menager)
	{	
		//initiate base.
		base.Init(menager);

		//set the mission objectives and briefing.
		missionObjectives[0].text = TextsAndMessages.MissionObjectivesL2A;
		missionObjectives[1].text = TextsAndMessages.MissionObjectivesL2B;
		missionObjectives[2].text = TextsAndMessages.MissionObjectivesL2C;
		missionObjectives[3].text = TextsAndMessages.MissionObjectivesL2D;
		missionObjectives[4].text = TextsAndMessages.MissionObjectivesL2E;
		briefingText = TextsAndMessages.MissionBriefingL2;
	}

	
	//run this on update.
	public void Evaluate()
	{	
		if(missionEnded)
		return;

		//evaluate the alarm, music, succes and fail states.
		Alarm();
		if(!music) Music();

		//check if mission over.
		if( (Player.playerComponents.playerTrans.position - pointerEnd.position).sqrMagnitude < 4 
			&& missionObjectives[0].isComplete)
		{   
			ObjectiveDone();
			MissionManager.MissionComplete();
			missionEnded = true;
		}
	}
	
	//level specyfic methods that are triggered by otherwise unrelated scripts.
	void OnDeath()
	{	
		//this true means that player do not need to knocked out the soldier he has killed him already. 
		//used for achivemnt.
		missionObjectives[1].isComplete=true;
		missionObjectives[1].color=Color.green;

		Invoke("ObjectiveDone",1);	
	}

	//called by pickable uniform.
	public void GotUniform(bool silent)
	{
		missionObjectives[0].isComplete = true;
		missionObjectives[0].color = Color.green;
		if(!silent) Invoke("ObjectiveDone",1);
	}

	//level specyfic methods used by this script.	
	void Alarm()
	{	
		if(AlarmTrigger.IsAlarmOn)
		{	
			if(Vector3.SqrMagnitude(Player.playerComponents.playerTrans.position - alarmSaveZone.position) > 100 && !radioOfficer.dead && !missionObjectives[0].isComplete)
 			{
				Invoke ("RadioOfficer", 3);
				Invoke ("CodeDestroyed", 5);	

				Invoke("MissionFailed", 8);
				missionEnded = true;
			}			
		}
	}

	void RadioOfficer()
	{
		MessageLabel.ShowMessage(TextsAndMessages.RadioOfficer, Color.yellow, true);
	}

	void CodeDestroyed()
	{
		MessageLabel.ShowMessage(TextsAndMessages.CodeDestroyed, Color.yellow, true);
	}

	void MissionFailed()
	{
		MissionManager.MissionFail();
	}

	void NewObjective()
	{	
		MessageLabel.ShowMessage(TextsAndMessages.NewObjective, Color.green, true); 
	}

	void Music()
	{	
		if(missionObjectives[0].isComplete)
		{	
			music = true;
			AmbientSound.ChangeMusic(3);
		}
	}
	
	void ObjectiveDone()
	{	
		MessageLabel.ShowMessage(TextsAndMessages.ObjectiveDone, Color.green, true);
		ButtonSettings.Blink();
	}

		void Code()
	{
		missionObjectives[0].isComplete = true;
		missionObjectives[0].color = Color.green;

		Invoke("ObjectiveDone",1);
		trigerGotCode.SetActive(true);
	}

	void DoorBlocked()
	{	
		missionObjectives[2].isVisible=true;
		Invoke("NewObjective", 2);
		Invoke("ObjectiveText1", 4);
		ButtonSettings.Blink();
		setBomb.SetActive(true);
		doorBlocked.Kill();
	}

	void UpdateDoor()
	{
		setBomb.SetActive(true);
		doorBlocked.Kill();
	}

	void ObjectiveText1()
	{
		MessageLabel.ShowMessage(TextsAndMessages.MissionObjectivesL2C, true);
	}

	void Boom()
	{
		missionObjectives[2].isComplete = true;
		missionObjectives[2].color = Color.green;

		Invoke("ObjectiveDone",1);
	}

	void DoorLocked()
	{	
		pointerKey.SetActive(true);
	}

	void UnterDeath()
	{	
		pointerKey.SetActive(true);
	}
}
