/*
 * Draws a progress bar by moving mesh vertices 0, 1, 4 and 5 to a half-width of value × 0.5. It
 * also shifts their UV x to 1 − value.
 */
using UnityEngine;

public class SenseProgresBar : MonoBehaviour {

    private MeshFilter mFilter;
    private static float  oldX = 0.5f, newX;
    /// <summary>
    /// Starts at -1 so the first UpdateBar call from Awake is never skipped as unchanged.
    /// </summary>
    private float Value = -1;
    private Vector3[] verts;
    private Vector2[] uvs;
    public float sortingDistance = 10000;
    Vector3 rot = Vector3.zero;

    GameObject g;
    Transform trans; 

    public void Awake()
    {
        trans = GetComponent<Transform>();
        mFilter = GetComponent<MeshFilter>();
        verts = mFilter.mesh.vertices;
        uvs = mFilter.mesh.uv;
        UpdateBar(0,0);
        g = gameObject; 
    }

    public void Show(bool show)
    {
        g.SetActive(show); 
    }

	public void UpdateBar  (float value, float angle)
    {
        // The rotation is applied on every call, even when the value has not changed.
        rot.z = angle;
        trans.localEulerAngles = rot; 

        if (Value == value)
            return;
        Value = value;
      
        // For example, value 0.5 gives vertices at ±0.25 and UV x 0.5. Value 1 gives ±0.5 and UV x
        // 0.
        newX = Mathf.Lerp(0, oldX, value);
        verts[0].x = -newX;
        verts[1].x = -newX;
        verts[4].x = newX;
        verts[5].x = newX;      
        mFilter.mesh.vertices = verts;

        newX = Mathf.Lerp(1, 0, value);
        uvs[0].x = newX;
        uvs[1].x = newX;
        uvs[4].x = newX;
        uvs[5].x = newX;
        mFilter.mesh.uv = uvs; 
    }

}
