/*
 * Lets the player drag a body; using it toggles between Drag and Drop, and each proceeds only if
 * Player.BodyDrag accepts the change. Drag enlarges the reach, records this body in the player
 * info and activates the drag point nearest the player. Drop reverses these steps. Update drops
 * the body automatically once the player's hand is more than two units away.
 */
using UnityEngine;

public class CollectableDragBody : CollectableItem
{
    bool drag;
    public AudioClip clip;
    [SerializeField]
    GameObject[] dragPoints;
    GameObject activeDragPoint;

    public override void Start()
    {
        base.Start();

        CommName = TextsAndMessages.DragBody;

        if (label != null)
        {
            label.text = CommName;
        }
    }

    public override void Update()
    {
        base.Update();

        if (drag)
        {
            float distance = Vector3.SqrMagnitude(trans.position - Singles.PlayerHand.position);
            // 4 is two units squared.
            if (distance > 4)
            {
                Drop();
            }
        }
    }
    public override void Command()
    {
        if (drag)
        {
            Drop();
        }
        else
        {
            Drag();
        }
    }

    void Drop()
    {
        if (!Player.BodyDrag(false))
            return;
        MaxDistanceSqr = 2;

        activeDragPoint.SetActive(false);
        Player.playerInfo.DraggingDeadBody = false;
        Player.playerInfo.currentDragBody = null;
        activeDragPoint = null;
        drag = false;
        CommName = TextsAndMessages.DragBody;
        label.text = CommName;
        if (Player.playerInfo.currentDragBody == this)
            Player.playerInfo.currentDragBody = null;
    }

    void Drag()
    {
        if (!Player.BodyDrag(true))
            return;
        // The reach stays at 100 while dragging so that the Drop command remains available; Drop
        // restores it to 2.
        MaxDistanceSqr = 100;

        drag = true;
        Player.playerInfo.DraggingDeadBody = true;
        Player.playerInfo.currentDragBody = this;
        CommName = TextsAndMessages.Drop;
        label.text = CommName;
        // Starts far above any expected squared distance so that the first point always wins the
        // first comparison; at least one drag point is needed.
        float minDistance = 1000000;
        float distance;
        GameObject tempPoint = null;
        for(int i = 0; i < dragPoints.Length; i ++)
        {
            distance = Vector3.SqrMagnitude(dragPoints[i].transform.position - Player.playerComponents.playerTrans.position);
            if(minDistance > distance)
            {
                minDistance = distance;
                tempPoint = dragPoints[i];
            }
        }
        tempPoint.SetActive(true);
        activeDragPoint = tempPoint;
    }

    public override bool AditionalCondition()
    {
        // Blocks interaction with other bodies while one is being dragged.
        if (Player.playerInfo.currentDragBody == this || Player.playerInfo.currentDragBody == null)
        {
            return true;
        }
        return false;
    }
}
