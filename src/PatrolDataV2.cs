/*
 * Attaches one serializable PatrolPointData record. It holds an idle animation and duration, an
 * arrival action, a guard pose and wait settings.
 */
using UnityEngine;

public class PatrolDataV2 : MonoBehaviour
{
	public PatrolPointData pointData;
}

[System.Serializable]
public class PatrolPointData
{
	/// <summary>
	/// Hidden in the inspector but, being public, still serialized.
	/// </summary>
	[HideInInspector]public float eulerAnglesY;
	public float timeToPlay;
	public EnamyPatrol2.Idles animationToPlay = EnamyPatrol2.Idles.GunDown1;
	public IWayPointAction destinationAction;
	public Transform guardPosition;
	public EnamyPatrol2.Idles guardAnimation;
	public int waitForIndex = -1;
	public float waitForSecond;
}
