/*
 * Turns a quad into a sprite sheet. DoStart builds one UV set per tile by shifting the mesh's own
 * UV rectangle across a TilesX by TilesY grid. UpdateUvs then swaps in the set for a frame index,
 * or hides the renderer for a negative index.
 */
using UnityEngine;

public class UVanimatorClass : MonoBehaviour {
    public int NuberOfFrames;
    public int TilesX = 10;
    public int TilesY = 1;
    Mesh mesh;
    Vector2[][] jaggedUvs;
    Renderer ObRenderer;

    public void DoStart() {
        jaggedUvs = new Vector2[TilesX * TilesY][];

        MeshFilter quadMesh = gameObject.GetComponent<MeshFilter>();
        ObRenderer = gameObject.GetComponent<Renderer>();
        mesh = quadMesh.mesh;
        NuberOfFrames = CreateUVs(mesh, TilesX, TilesY);
    }

    /// <summary>
    /// An index past the last frame is clamped to it; with zero frames every index becomes -1 and
    /// the object is hidden.
    /// </summary>
    public void UpdateUvs(int Klatka) {
        if(Klatka > NuberOfFrames -1 )
        Klatka = NuberOfFrames -1;

        if(Klatka < 0){
            ObRenderer.enabled = false;
            return;
        }else
            ObRenderer.enabled = true;

        mesh.uv = jaggedUvs[Klatka];
    }

    /// <summary>
    /// Returns the frame count, which is TilesX times TilesY, or 0 when either is zero.
    /// </summary>
    int CreateUVs(Mesh Quad, int til_x, int til_y) {
        if(til_x ==0 || til_y == 0)
            return 0;

        Vector2[] UvsArray = Quad.uv;
        float x_max = 10;
        float x_min = -1;

        float y_max = 10;
        float y_min = -1;

        // These scans leave the smallest x in x_max and the largest x in x_min, and likewise for
        // y, for UVs lying between -1 and 10.
        for (int i = 0; i < UvsArray.Length; i++ ) {
            if (x_max > UvsArray[i].x)
                x_max = UvsArray[i].x;
        }

        for (int i = 0; i < UvsArray.Length; i++ ) {
            if (x_min < UvsArray[i].x)
                x_min = UvsArray[i].x;
        }

        for (int i = 0; i < UvsArray.Length; i++ ) {
            if (y_max > UvsArray[i].y)
                y_max = UvsArray[i].y;
        }

        for (int i = 0; i < UvsArray.Length; i++ ) {
            if (y_min < UvsArray[i].y)
                y_min = UvsArray[i].y;
        }

        // The tile step is the UV extent. For example, x running from 0 to 0.1 gives a step of
        // 0.1, so frame 3 in the first row shifts x by 0.3.
        x_min = Mathf.Abs(x_max - x_min);
        y_min = Mathf.Abs(y_max - y_min);
        int Klatka = 0;
        for (int j = 0; j < til_y; j++) {
            for (int i = 0; i < til_x; i++) {
                // Only the first four UVs are copied, so the mesh is expected to be a four-vertex
                // quad.
                Vector2[] UV = new Vector2[4];

                UV[0].x = UvsArray[0].x + i * x_min;
                UV[1].x = UvsArray[1].x + i * x_min;
                UV[2].x = UvsArray[2].x + i * x_min;
                UV[3].x = UvsArray[3].x + i * x_min;
                UV[0].y = UvsArray[0].y + j * y_min;
                UV[1].y = UvsArray[1].y + j * y_min;
                UV[2].y = UvsArray[2].y + j * y_min;
                UV[3].y = UvsArray[3].y + j * y_min;
                jaggedUvs[Klatka] = UV;
                Klatka++;
            }
        }
        return Klatka;
    }
}
