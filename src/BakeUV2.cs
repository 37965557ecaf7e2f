/*
 * At Start, bakes the renderer's lightmap scale and offset into the mesh's uv2, then resets them
 * to identity so the lightmap still lines up.
 */
using UnityEngine;

public class BakeUV2 : MonoBehaviour 
{
	void Start () 
	{		
		UpdateMeshUV2(this.gameObject.GetComponent<MeshFilter>().mesh, this.gameObject.GetComponent<Renderer>().lightmapScaleOffset);
		Vector4 v4 = new Vector4(1,1,0,0);		
		this.gameObject.GetComponent<Renderer>().lightmapScaleOffset = v4;
	}
	
	static void UpdateMeshUV2 (Mesh mesh, Vector4 tilOff) 
	{
		Vector2[] nuv = mesh.uv2;		
 
		for(int i = 0; i < mesh.uv2.Length; i++)
		{			 
			// Example: uv2 (0.5,0.5) with scale-offset (0.25,0.25,0.1,0.2) becomes (0.225,0.325).
			nuv[i] = new Vector2(mesh.uv2[i].x * tilOff.x + tilOff.z, mesh.uv2[i].y * tilOff.y + tilOff.w);			
		}		
		
		mesh.uv2 = nuv;
	}
}
