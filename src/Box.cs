internal unsafe partial class Module {
    [System.Runtime.InteropServices.DllImport("glui")]
    public static extern void GluiAddButton(GLUI* p0, sbyte* p1, int p2, GluiCallback p3);
    public const int DEDUCE_BUTTON = 1, RESOLUTION_LISTBOX = 2;
    // The rear wall's corners counterclockwise from the bottom left, then the outer vertices beyond them.
    public static float[][] estimatedVertices = new float[8][], screenCoordinates = new float[8][];
    public static float[] transferMatrix;
    static readonly float[] untouched = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
    // Rear wall, floor, right wall, ceiling, left wall; counterclockwise as seen from the eye.
    static readonly int[,] faces = { { 0, 1, 2, 3 }, { 4, 5, 1, 0 }, { 5, 6, 2, 1 }, { 6, 7, 3, 2 }, { 7, 4, 0, 3 } };
    static float focalDistance, rearDepth;
    // The eye is focalDistance in front of the vanishing point; the floor is the photo's bottom edge.
    public static void deduce() {
        focalDistance = sourceimage->sizeX;
        float t = mesh[1] / (mesh[1] - mesh[3]), ceiling = mesh[1] + t * (mesh[5] - mesh[1]);
        rearDepth = focalDistance * (1 - t);
        float[] border = new float[2];
        for (int k = 0; k < 4; k++) {
            borderPoint(k, border);
            estimatedVertices[k] = rayPoint(mesh[controlPoints[k + 1, 0]], mesh[controlPoints[k + 1, 1]], k < 2 ? 0 : ceiling);
            estimatedVertices[k + 4] = rayPoint(border[0], border[1], k < 2 ? 0 : ceiling);
        }
        getPerspectiveTransferMatrix();
        getTransferedEstimatedVerticesScreeenCoordinates();
        deduceFlag = 1;
    }
    // The point at this height on the ray from the eye through photo pixel (x, y).
    static float[] rayPoint(float x, float y, float height) {
        float s = (height - mesh[1]) / (y - mesh[1]);
        return new[] { mesh[0] + s * (x - mesh[0]), height, focalDistance * (1 - s) };
    }
    public static void getPerspectiveTransferMatrix() {
        float ct = cos(theta), st = sin(theta), cp = cos(phi), sp = sin(phi);
        transferMatrix = new[] { ct, 0, st, sp * st, cp, -sp * ct, -cp * st, sp, cp * ct };
    }
    // Where p shows with the view turned by m about the rear wall's point behind the vanishing point.
    static float[] transfer(float[] p, float[] m) {
        float[] c = new float[3];
        for (int i = 0; i < 9; i++) {
            c[i / 3] += m[i] * (p[i % 3] - (i % 3 < 2 ? mesh[i % 3] : rearDepth));
        }
        float scale = focalDistance / (focalDistance - rearDepth - c[2]);
        return new[] { mesh[0] + scale * c[0], mesh[1] + scale * c[1] };
    }
    public static void getTransferedEstimatedVerticesScreeenCoordinates() {
        for (int v = 0; v < 8 && estimatedVertices[v] != null; v++) {
            screenCoordinates[v] = transfer(estimatedVertices[v], transferMatrix);
        }
    }
    // The point at (u, v), from 0 to 1, across face f.
    static float[] facePoint(int f, float u, float v) {
        float[] p = new float[3];
        for (int a = 0; a < 3; a++) {
            p[a] = (1 - v) * ((1 - u) * estimatedVertices[faces[f, 0]][a] + u * estimatedVertices[faces[f, 1]][a])
                + v * ((1 - u) * estimatedVertices[faces[f, 3]][a] + u * estimatedVertices[faces[f, 2]][a]);
        }
        return p;
    }
    // Each face in n x n cells, each a filled quad at its turned place, coloured from the photo where its centre shows untouched.
    public static void drawGeneratedImage() {
        int n = 16 << resolutionnumber;
        // GL_FRONT_AND_BACK filled, GL_BACK culled, GL_CULL_FACE, GL_QUADS.
        glPolygonMode(1032u, 6914u);
        glCullFace(1029u);
        glEnable(2884u);
        glBegin(7u);
        for (int cell = 0; cell < 5 * n * n; cell++) {
            int f = cell / (n * n), i = cell % n, j = cell / n % n;
            float[] centre = transfer(facePoint(f, (i + 0.5f) / n, (j + 0.5f) / n), untouched);
            byte* pixel = sourceimage->data + 3 * ((int)centre[1] * sourceimage->sizeX + (int)centre[0]);
            glColor3ub(pixel[0], pixel[1], pixel[2]);
            for (int k = 0; k < 4; k++) {
                float[] corner = transfer(facePoint(f, (i + (k + 1) / 2 % 2) / (float)n, (j + k / 2) / (float)n), transferMatrix);
                glVertex2f(corner[0], corner[1]);
            }
        }
        glEnd();
        glDisable(2884u);
    }
    public static void draw3Dbackground() {
        glLineWidth(2f);
        glColor3f(1f, 1f, 0f);
        for (int f = 0; f < 5; f++) {
            glBegin(2u);
            for (int k = 0; k < 4; k++) {
                glVertex2f(screenCoordinates[faces[f, k]][0], screenCoordinates[faces[f, k]][1]);
            }
            glEnd();
        }
    }
}
