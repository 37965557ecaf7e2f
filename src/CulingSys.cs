/*
 * Trigger-volume culling: renderers under this object stay hidden unless the player stands inside
 * one of its BoxColliders. Start turns those colliders into fixed world-space axis-aligned boxes
 * and disables them. Update then tests the player position against the boxes on every second
 * frame, switching all renderers when the result changes. ForceShow keeps the renderers on.
 */
using UnityEngine;
using System.Collections.Generic;

public class CulingSys : MonoBehaviour {

public bool RenderEnabled;
public bool ForceShow;

private MeshRenderer[] meshRenderers;
private SkinnedMeshRenderer[] skinnedRenderers;

private List<BoxTrigerCoord> triggers = new List<BoxTrigerCoord>();
private bool evereySecondTime;

	void Start () {
		meshRenderers = GetComponentsInChildren<MeshRenderer>();
		skinnedRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
		if(meshRenderers.Length == 0) Debug.Log("No renderers found");

		foreach(MeshRenderer mes in meshRenderers){
			mes.enabled = false;
		}
		
		foreach(SkinnedMeshRenderer mes in skinnedRenderers){
			mes.enabled = false;
		}

		// Only colliders on this same GameObject are used, not those on children.
		BoxCollider[] boxes = GetComponents<BoxCollider>();
		foreach(BoxCollider box in boxes){
			if(!box.isTrigger){
				Debug.Log("Selratia: BoxCollider is not set as Trigger", this);
			}
			if(box.transform.rotation != Quaternion.identity){
				Debug.Log("Selratia: BoxCollider is rotaited: " + box.gameObject.name, this);
			}
			// Box center and size are scaled by lossyScale and measured from the transform
			// position. Rotation is ignored, which is why rotated boxes are reported above.
			BoxTrigerCoord triger = new BoxTrigerCoord(box.transform.position, Vector3.Scale(box.center, box.transform.lossyScale), Vector3.Scale(box.size, box.transform.lossyScale));
			triggers.Add(triger);
			// The colliders are disabled because the stored boxes replace them.
			box.enabled = false;
		}
	}

	void Update () {
		if(ForceShow){
			// The frame that calls Show still falls through to the alternating check below; only
			// later frames, with RenderEnabled already true, return early.
			if(!RenderEnabled){ 
				Show();
			}else{
				return;
			}
		}
		
		
		// The flag flips every frame, so Cool runs on alternate frames.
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
		
		// Renderers are touched only when the containment result differs from the current state.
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
