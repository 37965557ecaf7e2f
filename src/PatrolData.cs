using UnityEngine;

public class PatrolData : MonoBehaviour
{
	public float time;
	public float action;
}
