/*
 * Uniform pickup that switches the player between the Wermaht and Officer disguises. Taking it
 * sets the matching flag, clears the other one, stamps OfficerUniformTime, hides the pickup and
 * strips the PoseDoll. A bloody uniform only shows a refusal message. The extra condition offers a
 * uniform only if it is one of those two kinds and the player is not already wearing it.
 */
using UnityEngine;

public class CollectableUniform : CollectableItem {
	
	public GameObject  nudebody;
    public AudioClip clip;

    public Uniforms uniform;
    public bool Bloody;
    public PoseDoll poseDoll;

    public override void Start(){
		base.Start();
		CommName = TextsAndMessages.TakeUniform;
		if(label != null) label.text = CommName;
	}


public override void Command(){
        // A bloody uniform is unregistered but stays visible, and the player's state is unchanged.
        if (Bloody){
            MessageLabel.ShowMessage( TextsAndMessages.BloodyUniform, true);
            Kill();
            return; 
        }
        
        // The sound plays for both uniform kinds before the type checks.
        AudioSource.PlayClipAtPoint(clip, Singles.Player.position);
        if (uniform == Uniforms.Officer){
            Player.playerInfo.isWermaht = false;
            Player.playerInfo.isOfficer = true;           
            // Set for both uniform kinds, not only for Officer.
            Player.playerInfo.OfficerUniformTime = Time.time;
            gameObject.SetActive(false);
	        poseDoll.MakeNude();
			Kill();
            // The officer hint is shown one second after the change.
            Invoke("mess1", 1f);
        }

        if (uniform == Uniforms.Wermaht){
        	Player.playerInfo.isWermaht = true;
            Player.playerInfo.isOfficer = false;
            Player.playerInfo.OfficerUniformTime = Time.time;
            gameObject.SetActive(false);
	        poseDoll.MakeNude();
			Kill();   
        }
	}
	
	void mess1(){
		MessageLabel.ShowMessage( TextsAndMessages.OtherOfficers, true);
	}

public override bool AditionalCondition(){
	
	// Any other Uniforms value is never offered.
	if(uniform != Uniforms.Wermaht && uniform != Uniforms.Officer){
		return false;
	}
	
	if(uniform == Uniforms.Officer && Player.playerInfo.isOfficer){
		return false;
	}
	
	if(uniform == Uniforms.Wermaht && Player.playerInfo.isWermaht){
		return false;
	}
	return true;
}

}
