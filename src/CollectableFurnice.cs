/*
 * A furnace interaction whose single command acts by mode: action 1 enters through the teleport
 * going up or down, 2 goes back and 3 exits. CommGetIn, CommBack and CommExit set the label and
 * the mode, and the last two make the interaction always active. After any command, action is set
 * to zero, which blocks further use until one of those methods sets a mode again.
 */
using UnityEngine;

public class CollectableFurnice : CollectableItem
{

    public bool down;
    public int action = 1;

    [SerializeField]
    FurniceTeleport teleport;

    public override void Awake()
    {
        base.Awake();
    }

    public override void Start()
    {
        base.Start();
        CommGetIn();
    }

    public void CommExit()
    {
        CommName = TextsAndMessages.Exit;

        if (label != null)
        {
            label.text = CommName;
        }
        AlwaysActive = true;
        action = 3;
    }
    public void CommBack()
    {
        CommName = TextsAndMessages.Back;

        if (label != null)
        {
            label.text = CommName;
        }
        AlwaysActive = true;
        action = 2;
    }

    public void CommGetIn()
    {
        CommName = TextsAndMessages.GetIn;

        if (label != null)
        {
            label.text = CommName;
        }
        AlwaysActive = false;
        action = 1;
    }

    /// <summary>
    /// The down flag selects the direction for entry only.
    /// </summary>
    public override void Command()
    {
        switch(action)
        {
            case 1:
                if (down)
                {
                    teleport.Down();
                }
                else
                {
                    teleport.Up();
                }
                break;
            case 2:
                teleport.Back();
                break;
            case 3:
                teleport.Exit();
                break;
        }

        action = 0;


    }
    public override bool AditionalCondition()
    {
        return (action != 0);
    }
}
