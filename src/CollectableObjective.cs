/*
 * Configurable objective pickup: inspector enums choose the command caption and the result message
 * from TextsAndMessages. On use, it shows the result text, optionally sends a named message to
 * another GameObject, then unregisters and hides itself. Its extra condition is always true, so
 * only distance decides when it is offered.
 */
using UnityEngine;

public class CollectableObjective : CollectableItem {
	
	[SerializeField]
	private GameObject sendMessageTo;
	[SerializeField]
	private string message;
	
	/// <summary>
	/// The same enum serves both CommandText and ResultText, but each switch maps only some of its
	/// values.
	/// </summary>
	enum Texts{
		NoText, 
			ReadDocs, 
			OpenSafe, 
			NoCombination, 
			Getkey, 
			OpenDoor, 
			ObjectiveNotDone, 
			Search, 
			NothingFound, 
			doorBlocked
	}
	[SerializeField]
	private Texts CommandText;
	[SerializeField]
	private Texts ResultText;

	public override void Start(){
		base.Start();
		string str = string.Empty;
		// NoText, ObjectiveNotDone and NothingFound are not mapped here, so they leave CommName as
		// an empty string.
		switch(CommandText){
			case Texts.ReadDocs:               str = TextsAndMessages.ReadDocs; break;
            case Texts.OpenSafe:               str = TextsAndMessages.OpenSafe; break;
            case Texts.OpenDoor:               str = TextsAndMessages.OpenDoor; break;
            case Texts.NoCombination:          str = TextsAndMessages.NoCombination; break;
            case Texts.Getkey:                 str = TextsAndMessages.GetKey; break;
            case Texts.Search:                 str = TextsAndMessages.Search; break;
            case Texts.doorBlocked:            str = TextsAndMessages.DoorBlocked; break;

		}
		CommName = str;
		if(label != null) label.text = CommName;
	}

	public override void Command(){
		// NoText skips the message entirely.
		if(ResultText != Texts.NoText){
			string s1 = string.Empty;
			// Getkey, OpenDoor and Search are not mapped here, so they leave s1 empty while
			// ShowMessage is still called.
			switch(ResultText){
				case Texts.ReadDocs:               s1 = TextsAndMessages.ReadDocs; break;
                case Texts.OpenSafe:               s1 = TextsAndMessages.OpenSafe; break;
                case Texts.NoCombination:          s1 = TextsAndMessages.NoCombination; break;           
                case Texts.ObjectiveNotDone:       s1 = TextsAndMessages.ObjectiveNotDone; break;
                case Texts.NothingFound:           s1 = TextsAndMessages.NothingFound; break;
                case Texts.doorBlocked:            s1 = TextsAndMessages.DoorBlocked; break;
			}
			MessageLabel.ShowMessage(s1, true);
		}
		if(sendMessageTo){
			// SendMessage calls a method named by the message field on every component of the
			// target.
			sendMessageTo.SendMessage(message);
		}
		// Kill runs before deactivation so the command is unregistered and any pending poll is
		// cancelled.
		Kill();
		gameObject.SetActive(false);
	}

	public override bool AditionalCondition(){
		return true;
	}
}
