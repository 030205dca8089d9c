/*
 * Draws a batch of quads as one Unity mesh. InitXArrays preallocates 40 buffer sets holding 256 to
 * 2752 quads in steps of 64. Quad data written to the MX arrays is copied by EndDrawing into the
 * smallest set that holds num_quads, with unused quads collapsed. DrawFinal then gives that set to
 * the mesh and rebuilds the triangle list only when the set size changes from the previous frame.
 */
using UnityEngine;

public class UnityRenderLayer : MonoBehaviour {

    public Material material;
    protected MeshFilter meshFilter;
    protected MeshRenderer meshRenderer;
    public Mesh mesh;

    public Vector3[] b_vertices;
    public Vector2[] b_UVs;
    public Color[] b_colors;
    public int[] b_triIndices;

    public int numTotalQuads;
    public int quadIndex;

    /// <summary>
    /// The size step used last frame. When the step changes, meshReset makes DrawFinal clear the
    /// mesh and resend triangles.
    /// </summary>
    public int prevXSteps;
    public bool meshReset;

    private int[] XnumQuads;
    private Vector3[][] Xvertices;
    private Vector2[][] XUVs;
    private Color[][] Xcolors;
    private int[][] XtriIndices;

    /// <summary>
    /// MX arrays are staging buffers at the largest size, and EndDrawing copies their leading part
    /// into the chosen size step.
    /// </summary>
    public int MXnumQuads;
    public Vector3[] MXvertices;
    public Vector2[] MXUVs;
    public Color[] MXcolors;

    public int X_QUADS_MIN = 256;
    public int X_QUADS_STEP = 64;
    public int X_STEPS = 40;

    public void InitRenderLayer(int queue) {
        
        //initialize the mesh filter and mesh renderer and attach it to the mesh container game object
        gameObject.AddComponent("MeshFilter");
        gameObject.AddComponent("MeshRenderer");
        meshFilter = (MeshFilter)GetComponent(typeof(MeshFilter));
        meshRenderer = (MeshRenderer)GetComponent(typeof(MeshRenderer));
        meshRenderer.renderer.material = material;
        // The layer's index becomes its render queue, so lower-numbered layers draw earlier.
        meshRenderer.renderer.material.renderQueue = queue;
        
        mesh = (meshFilter.mesh);

        InitXArrays();
        InitializeMeshArrays();

    }



    public void InitializeMeshArrays() {
        mesh.vertices = b_vertices;
        mesh.uv = b_UVs;
        mesh.colors = b_colors;
        mesh.triangles = b_triIndices;
    }

    public void InitXArrays() {
        XnumQuads = new int[X_STEPS];
        Xvertices = new Vector3[X_STEPS][];
        XUVs = new Vector2[X_STEPS][];
        Xcolors = new Color[X_STEPS][];
        XtriIndices = new int[X_STEPS][];

        for (int i = 0; i < X_STEPS; i++) {
            // Sizes grow as 256 + 64 × i, from 256 to 256 + 39 × 64 = 2752 quads.
            int NQ = X_QUADS_MIN + i * X_QUADS_STEP;
            XnumQuads[i] = NQ;

            Xvertices[i] = new Vector3[NQ * 4];
            XUVs[i] = new Vector2[NQ * 4];
            Xcolors[i] = new Color[NQ * 4];
            XtriIndices[i] = new int[NQ * 6];
            for (int j = 0; j < NQ; j++) {
                // Each quad's vertices 0,1,2,3 form the triangles (0,1,3) and (3,1,2). These never
                // change, so each set's index list is built once.
                XtriIndices[i][j * 6] = j * 4;
                XtriIndices[i][j * 6 + 1] = j * 4 + 1;
                XtriIndices[i][j * 6 + 2] = j * 4 + 3;
                XtriIndices[i][j * 6 + 3] = j * 4 + 3;
                XtriIndices[i][j * 6 + 4] = j * 4 + 1;
                XtriIndices[i][j * 6 + 5] = j * 4 + 2;
            }
        }

        MXnumQuads = X_QUADS_MIN + (X_STEPS - 1) * X_QUADS_STEP;
        MXvertices = new Vector3[MXnumQuads * 4];
        MXUVs = new Vector2[MXnumQuads * 4];
        MXcolors = new Color[MXnumQuads * 4];

        prevXSteps = 0;
        meshReset = true;
        b_vertices = Xvertices[0];
        b_UVs = XUVs[0];
        b_colors = Xcolors[0];
        b_triIndices = XtriIndices[0];
    }


    public void EndDrawing(int num_quads) {
        
        quadIndex = num_quads;

        int steps = 0;
        if (quadIndex > X_QUADS_MIN) {
            // Rounds up to the next step. Example: 300 quads gives (44 + 63) / 64 = 1, or 320
            // quads. A count above 2752 is clamped to step 39, and only the first 2752 quads are
            // copied.
            steps = (quadIndex - X_QUADS_MIN + (X_QUADS_STEP - 1)) / X_QUADS_STEP;
            if (steps >= X_STEPS) {
                steps = X_STEPS - 1;
            }

        }
        numTotalQuads = X_QUADS_MIN + steps * X_QUADS_STEP;

        // Must run before the copy, because it collapses staged quads between num_quads and the
        // step's size.
        ZeroOutQuads();

        System.Array.Copy(MXvertices, Xvertices[steps], numTotalQuads * 4);
        System.Array.Copy(MXUVs, XUVs[steps], numTotalQuads * 4);
        System.Array.Copy(MXcolors, Xcolors[steps], numTotalQuads * 4);
        b_vertices = Xvertices[steps];
        b_UVs = XUVs[steps];
        b_colors = Xcolors[steps];
        b_triIndices = XtriIndices[steps];

        if (prevXSteps != steps) {
            meshReset = true;
        }
        else {
            meshReset = false;
        }
        prevXSteps = steps;
    }

    /// <summary>
    /// Sets x and y to zero on every vertex of the unused quads, which shrinks both triangles to
    /// zero area so leftover data from earlier frames draws nothing.
    /// </summary>
    public void ZeroOutQuads() {

        int ind;
        for (int i = quadIndex; i < numTotalQuads; i++) {
            ind = i * 4;
            MXvertices[ind].x = 0;
            MXvertices[ind+1].x = 0;
            MXvertices[ind+2].x = 0;
            MXvertices[ind+3].x = 0;

            MXvertices[ind].y = 0;
            MXvertices[ind+1].y = 0;
            MXvertices[ind+2].y = 0;
            MXvertices[ind+3].y = 0;
        }
    }

    public void DrawFinal() {
        // A set of a different size replaces the vertex arrays. Clearing first avoids the old
        // triangle indices referring to vertices that no longer exist, and the triangles are sent
        // again only in that case.
        if (meshReset)
                mesh.Clear();
        mesh.vertices = b_vertices;
        mesh.uv = b_UVs;
        mesh.colors = b_colors;

        if (meshReset) {
            mesh.triangles = b_triIndices;
        }

    }
}
