internal unsafe partial class Module {
    // The spidery mesh in photo pixels: the vanishing point (x, y), then the inner rectangle's left, bottom, right and top.
    public static float[] mesh = new float[6];
    // The control points' x and y in mesh: the vanishing point, then the corners counterclockwise.
    public static readonly int[,] controlPoints = { { 0, 1 }, { 2, 3 }, { 4, 3 }, { 4, 5 }, { 2, 5 } };
    // Where the line from the vanishing point through corner k (0 to 3) leaves the photo.
    public static void borderPoint(int k, float[] point) {
        float dx = mesh[controlPoints[k + 1, 0]] - mesh[0], dy = mesh[controlPoints[k + 1, 1]] - mesh[1];
        float s = System.Math.Min(((dx > 0 ? sourceimage->sizeX : 0) - mesh[0]) / dx, ((dy > 0 ? sourceimage->sizeY : 0) - mesh[1]) / dy);
        point[0] = mesh[0] + s * dx;
        point[1] = mesh[1] + s * dy;
    }
    public static void drawSpideryMesh() {
        float[] point = new float[2];
        glLineWidth(1f);
        glColor3f(0f, 1f, 0f);
        // 1u is GL_LINES, 2u GL_LINE_LOOP, 0u GL_POINTS.
        glBegin(1u);
        for (int k = 0; k < 4; k++) {
            borderPoint(k, point);
            glVertex2f(mesh[0], mesh[1]);
            glVertex2f(point[0], point[1]);
        }
        glEnd();
        glBegin(2u);
        for (int k = 1; k < 5; k++) {
            glVertex2f(mesh[controlPoints[k, 0]], mesh[controlPoints[k, 1]]);
        }
        glEnd();
        glPointSize(7f);
        glColor3f(1f, 0f, 0f);
        glBegin(0u);
        for (int k = 0; k < 5; k++) {
            glVertex2f(mesh[controlPoints[k, 0]], mesh[controlPoints[k, 1]]);
        }
        glEnd();
    }
    static int picked = -1;
    // While editing, a left press within 8 pixels of a control point picks the nearest.
    public static void myMouse(int button, int state, int x, int y) {
        picked = -1;
        float nearest = 64f;
        for (int k = 0; deduceFlag == 0 && button == 0 && state == 0 && k < 5; k++) {
            float dx = mesh[controlPoints[k, 0]] - x, dy = mesh[controlPoints[k, 1]] - (sourceimage->sizeY - y);
            if (dx * dx + dy * dy <= nearest) {
                nearest = dx * dx + dy * dy;
                picked = k;
            }
        }
    }
    public static void myMotion(int x, int y) {
        if (picked >= 0) {
            moveMesh(controlPoints[picked, 0], x);
            moveMesh(controlPoints[picked, 1], sourceimage->sizeY - y);
            glutPostRedisplay();
        }
    }
    // Sets mesh[i], held so that the vanishing point stays a pixel inside the rectangle and the rectangle inside the photo.
    static void moveMesh(int i, float value) {
        float low = i < 2 ? mesh[i + 2] + 1 : i < 4 ? 0 : mesh[i - 4] + 1;
        float high = i < 2 ? mesh[i + 4] - 1 : i < 4 ? mesh[i - 2] - 1 : i == 4 ? sourceimage->sizeX : sourceimage->sizeY;
        mesh[i] = System.Math.Max(low, System.Math.Min(high, value));
    }
}
