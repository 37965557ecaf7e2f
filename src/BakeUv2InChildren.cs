/*
 * At Start, applies the same lightmap bake to each active Renderer on this object and its
 * children. Each mesh's uv2 is scaled and offset by its renderer's lightmapScaleOffset, which is
 * then reset to (1,1,0,0).
 */
using UnityEngine;

public class BakeUv2InChildren : MonoBehaviour {

	void Start () 
	{
		Renderer[] rends = this.gameObject.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer rend in rends)
			UpdateMeshUV2(rend);
	}
	
	static void UpdateMeshUV2 (Renderer rend) 
	{
		GameObject g   = rend.gameObject;		
		Mesh       m   = g.GetComponent<MeshFilter>().mesh;
		Vector4    v4  = g.GetComponent<Renderer>().lightmapScaleOffset;			
		Vector2[]  nuv = m.uv2;
 
		for(int i = 0; i < m.uv2.Length; i++)
		{			 
			nuv[i] = new Vector2(m.uv2[i].x * v4.x + v4.z, m.uv2[i].y * v4.y + v4.w);			
		}		
		
		m.uv2 = nuv;
		Vector4 v41 = new Vector4(1,1,0,0);		
		g.GetComponent<Renderer>().lightmapScaleOffset = v41;
	}
}
