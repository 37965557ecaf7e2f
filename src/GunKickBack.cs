/*
 * Plays a short recoil on this object and kicks the camera up when CameraKickBack is called. That
 * call aims the offset at GunKickAmo and restarts it at zero. Each Update moves the offset out at
 * twice GunKickSpeed, then back to zero at GunKickSpeed.
 */
using UnityEngine;

public class GunKickBack : MonoBehaviour {

	public float KickBackForce = 1;
	public float GunKickSpeed = 2;
	public float GunKickAmo = -0.1f;
	public Transform CameraToKick;
	float kickTemp1;
	float kickTemp2;
	float startZ;
	float startX;
	Vector3 v3Temp;
	Transform trans;

	void Awake()
	{
		if(CameraToKick==null)
		{
			CameraToKick=Player.playerComponents.headTrans; 
		}
		trans = gameObject.transform;
		startZ = trans.localPosition.z;
		startX = trans.localEulerAngles.x;
	}

	void Update()
	{
		KickBack();
	}

	void KickBack()
	{
		if (kickTemp1 == GunKickAmo)
		{
			kickTemp2 = 0;
		}
	
		if( kickTemp2 != 0)
		{
			kickTemp1 = Mathf.MoveTowards(kickTemp1, kickTemp2, Time.deltaTime * GunKickSpeed*2);
		}
		else
		{
			kickTemp1 = Mathf.MoveTowards(kickTemp1, kickTemp2, Time.deltaTime * GunKickSpeed);
		}
		v3Temp = trans.localPosition;
		v3Temp.z = startZ + kickTemp1;
		trans.localPosition = v3Temp;
		v3Temp = trans.localEulerAngles;
		// Pitch follows the same offset scaled by 20, so -0.1 gives -2 degrees.
		v3Temp.x = startX + kickTemp1 * 20;
		trans.localEulerAngles = v3Temp;
	}

	public void CameraKickBack()
	{
		kickTemp2 = GunKickAmo;
		kickTemp1 = 0;
		CameraToKick.Rotate(KickBackForce*-1, 0, 0);

	}
}
