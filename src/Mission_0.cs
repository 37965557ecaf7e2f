using UnityEngine;

//steals uniform, blind revolver, scout barracs.
public class Mission_0 : MissionBase, IMission
{
	[SerializeField]
	Transform pointerEnd;

	bool music;
	bool missionEnded;

	public override void Init(MissionManager menager)
	{
		//initiate base.
		base.Init(menager);

		//set the mission objectives and briefing.
		missionObjectives[0].text = TextsAndMessages.MissionObjectivesL0A;
		missionObjectives[1].text = TextsAndMessages.MissionObjectivesL0B;
		missionObjectives[2].text = TextsAndMessages.MissionObjectivesL0C;
		missionObjectives[3].text = TextsAndMessages.MissionObjectivesL0D;
		briefingText = TextsAndMessages.MissionBriefingL0;		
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
			&& missionObjectives[0].isComplete
			&& missionObjectives[1].isComplete
			&& missionObjectives[3].isComplete)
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
			Invoke ("AlarmRaisd", 4);

			Invoke("MissionFailed", 8);
			missionEnded = true;
		}
	}

	void AlarmRaisd()
	{	
		MessageLabel.ShowMessage(TextsAndMessages.AlarmRaised, Color.yellow, true);
	}

	void MissionFailed()
	{
		MissionManager.MissionFail();
	}

	void Music()
	{	
		if(missionObjectives[1].isComplete)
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
}
