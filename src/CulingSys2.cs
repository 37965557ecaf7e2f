/*
 * Trigger-volume culling like the single-object version, but it hides and shows every renderer
 * under its parent and reads its boxes from BoxColliders anywhere in its own children. Start
 * converts those colliders into world-space axis-aligned boxes and disables them. Update tests the
 * player position on alternate frames and switches the renderers when the result changes.
 * ForceShow keeps them visible, and the RenderEnabled field is read by CulingSysForRunners.
 */
using UnityEngine;
using System.Collections.Generic;

public class CulingSys2 : MonoBehaviour {

public bool RenderEnabled;
public bool ForceShow;

private MeshRenderer[] meshRenderers;
private SkinnedMeshRenderer[] skinnedRenderers;
private List<BoxTrigerCoord> triggers = new List<BoxTrigerCoord>();
private bool evereySecondTime;

	void Start () {
		// Requires a parent transform; the renderers searched include siblings of this object and
		// this object itself.
		GameObject parent = gameObject.transform.parent.gameObject;
		meshRenderers = parent.GetComponentsInChildren<MeshRenderer>();
		skinnedRenderers = parent.GetComponentsInChildren<SkinnedMeshRenderer>();
		if(meshRenderers.Length == 0) Debug.Log("No renderers found");

		foreach(MeshRenderer mes in meshRenderers){
			mes.enabled = false;
		}
		
		foreach(SkinnedMeshRenderer mes in skinnedRenderers){
			mes.enabled = false;
		}

		// Unlike CulingSys, colliders on child objects are collected here too.
		BoxCollider[] boxes = GetComponentsInChildren<BoxCollider>();
		foreach(BoxCollider box in boxes){
			if(!box.isTrigger){
				Debug.Log("Selratia: BoxCollider is not set as Trigger", this);
			}
			if(box.transform.rotation != Quaternion.identity){
				Debug.Log("Selratia: BoxCollider is rotaited: " + box.gameObject.name, this);
			}
			// Each box uses its own collider's transform. Rotation is ignored, so rotated
			// colliders are only logged.
			BoxTrigerCoord triger = new BoxTrigerCoord(box.transform.position, Vector3.Scale(box.center, box.transform.lossyScale), Vector3.Scale(box.size, box.transform.lossyScale));
			triggers.Add(triger);
			box.enabled = false;
		}
	}
	
	void Update () {
		if(ForceShow){
			// A frame that calls Show still runs the alternate-frame check below in the same
			// frame.
			if(!RenderEnabled){ 
				Show();
			}else{
				return;
			}
		}
		
		
		if(evereySecondTime){
			Cool();
			evereySecondTime = false;
		}else{
			evereySecondTime = true;
		}

	}
	
	void Cool(){
		bool present = false;
		
		foreach(BoxTrigerCoord b in triggers){
			if(b.IsContain(Singles.Player.position)){
				present = true;
				break;
			}
		}
		
		// Switches only when player containment differs from the current render state.
		if(present != RenderEnabled){
			if(RenderEnabled){
				Hide();
			}else{
				Show();
			}
		}
	}

	private void Show(){
		RenderEnabled = true;
		foreach(MeshRenderer mes in meshRenderers){
			mes.enabled = true;
		}
		
		foreach(SkinnedMeshRenderer mes in skinnedRenderers){
			mes.enabled = true;
		}
	}
	
	private void Hide(){
		RenderEnabled = false;
		foreach(MeshRenderer mes in meshRenderers){
			mes.enabled = false;
		}
		
		foreach(SkinnedMeshRenderer mes in skinnedRenderers){
			mes.enabled = false;
		}
	}
}

/// <summary>
/// Axis-aligned world-space box stored as min and max bounds per axis, built once and never moved.
/// </summary>
public class BoxTrigerCoord{
	float x1, x2;
	float y1, y2;
	float z1, z2;
	
	/// <summary>
	/// For example, position (10,0,0), scaled center (0,1,0) and scaled size (2,2,2) give x 9 to
	/// 11, y 0 to 2 and z -1 to 1.
	/// </summary>
	public BoxTrigerCoord(Vector3 point, Vector3 center, Vector3 size){
		point += center;
		size *= 0.5f;
		x1 = point.x - size.x;
		x2 = point.x + size.x;
		y1 = point.y - size.y;
		y2 = point.y + size.y;
		z1 = point.z - size.z;
		z2 = point.z + size.z;
	}
	
	/// <summary>
	/// Bounds are inclusive, so a point exactly on a face counts as inside.
	/// </summary>
	public bool IsContain(Vector3 point){
		if(point.x < x1){ return false;}
		if(point.x > x2){ return false;}
		if(point.y < y1){ return false;}
		if(point.y > y2){ return false;}
		if(point.z < z1){ return false;}
		if(point.z > z2){ return false;}
		return true;
	}
}
