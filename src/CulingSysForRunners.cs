/*
 * Shows the renderers under this object while any of the observed CulingSys2 instances is
 * rendering, and hides them when none is. Update compares IsAnyOf with RenderEnabled each frame
 * and switches only on a change.
 */
using UnityEngine;

public class CulingSysForRunners : MonoBehaviour {
	
	public CulingSys2[] CulSystemsToObserve; 
	public bool RenderEnabled;
	
	private MeshRenderer[] meshRenderers;
	private SkinnedMeshRenderer[] skinnedRenderers;

	void Start () {
		meshRenderers = GetComponentsInChildren<MeshRenderer>();
		skinnedRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
	}
	
	/// <summary>
	/// Returns false for an empty array; the first rendering system found ends the scan.
	/// </summary>
	bool IsAnyOf(){
		foreach(CulingSys2 sys in CulSystemsToObserve){
			if(sys.RenderEnabled){ 
				return true; 
			}
		}
		return false;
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

	/// <summary>
	/// RenderEnabled starts with its inspector value and Start does not touch the renderers, so
	/// they keep their initial state until the first change.
	/// </summary>
	void Update () {
		bool any = IsAnyOf();
		if(RenderEnabled != any){
			if(any){
				Show();
			}else{
				Hide();
			}
		}
	}
}
