/*
 * Holds data only, with no methods: twenty-four bone transforms, which Scenes.Soldier fills by
 * name from Scenes.Bones, and the hit and look details of a death. These are the bullet point and
 * direction, the force, the head-hit flag, a material, the uniform and two flags. Other code reads
 * all of these.
 */
using UnityEngine;

// The soldier's bones and the manner of his death, handed to PoseDoll to pose his dead body.
public class Characterization : MonoBehaviour {
	/// <summary>
	/// Each bone field's name matches an entry of Scenes.Bones, because the scenes set these fields
	/// through Host.SetField with those strings.
	/// </summary>
	public Transform Base;
	public Transform Pelvis;
	public Transform LThigh;
	public Transform LCalf;
	public Transform LFoot;
	public Transform RThigh;
	public Transform RCalf;
	public Transform RFoot;
	public Transform Spine1;
	public Transform Spine2;
	public Transform Spine3;
	public Transform Spine4;
	public Transform Ribcage;
	public Transform Neck1;
	public Transform Neck2;
	public Transform Head;
	public Transform LCollarbone;
	public Transform LUpperarm;
	public Transform LForearm;
	public Transform LPalm;
	public Transform RCollarbone;
	public Transform RUpperarm;
	public Transform RForearm;
	public Transform RPalm;

	public Vector3 buletPoint;
	public Vector3 buletdirection;
	public float force;
	public bool headHit;
	public Material material;
	public bool sleeping;
	public Uniforms uniform;
	public bool dontDestroy;
}
