/*
 * At Start, walks every MeshRenderer under this object, inactive ones included. For each one not
 * tagged DB, it bakes the lightmap scale and offset into the mesh's uv2, resets them to identity
 * and sets lightmapIndex to 65535. Afterwards it disables every Light under this object.
 */
using UnityEngine;

public class BatchingTools : MonoBehaviour {

	
	public Texture2D Lightmap;
	public Material[] materialsToMod;
	
	void Start () 
	{		
		MeshRenderer[] rends = this.GetComponentsInChildren<MeshRenderer>(true);
		
		for(int i = 0; i < rends.Length; i++)
		{			
			if(!rends[i].gameObject.CompareTag("DB"))
			{
				UpdateMeshUV2(rends[i]);
				rends[i].lightmapIndex = 65535;
			}			
		}
		
		Light[] lights = this.GetComponentsInChildren<Light>(true);
		
		foreach(Light light in lights)
			light.enabled = false;
	}
	
	static void UpdateMeshUV2 (MeshRenderer rend) 
	{
		GameObject g   = rend.gameObject;		
		Mesh       m   = g.GetComponent<MeshFilter>().mesh;
		Vector4    v4  = rend.lightmapScaleOffset;			
		Vector2[]  nuv = m.uv2;
 
		for(int i = 0; i < m.uv2.Length; i++)
		{			 
			nuv[i] = new Vector2(m.uv2[i].x * v4.x + v4.z, m.uv2[i].y * v4.y + v4.w);		
		}		
		
		m.uv2 = nuv;
		Vector4 v41 = new Vector4(1,1,0,0);		
		rend.lightmapScaleOffset = v41;
	}	
}
