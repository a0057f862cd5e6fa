using System.Collections.Generic;
using System.Runtime.InteropServices;
internal unsafe partial class Module {
    [DllImport("glut")]
    public static extern void glutInit(int* p0, sbyte** p1);
    [DllImport("glut")]
    public static extern void glutInitWindowSize(int p0, int p1);
    [DllImport("glut")]
    public static extern int glutCreateWindow(sbyte* p0);
    [DllImport("glut")]
    public static extern void glutDisplayFunc(GlutCallback p0);
    [DllImport("glut")]
    public static extern void glutReshapeFunc(GlutXYCallback p0);
    [DllImport("glut")]
    public static extern void glutKeyboardFunc(GlutKeyboardCallback p0);
    [DllImport("glut")]
    public static extern void glutMouseFunc(GlutMouseCallback p0);
    [DllImport("glut")]
    public static extern void glutMotionFunc(GlutXYCallback p0);
    [DllImport("glut")]
    public static extern void glutIdleFunc(GlutCallback p0);
    [DllImport("glui")]
    public static extern GLUI_Listbox* GluiAddListbox(GLUI* p0, sbyte* p1, int* p2, int p3, GluiCallback p4);
    public const int IMAGE_LISTBOX = 0;
    public static int main_window, deduceFlag, resolutionnumber, imagenumber;
    public static _AUX_RGBImageRec* sourceimage;
    public static float theta, phi;
    public static GLUI_Master_Object GLUI_Master;
    public static GLUI* glui;
    public static List<string> imagefiles = new List<string>();
    // Held in fields so that the collector keeps what native code calls back.
    static GlutCallback displayCallback = myDisplay, idleCallback = myIdle;
    static GlutXYCallback reshapeCallback = myReshape, motionCallback = myMotion;
    static GlutMouseCallback mouseCallback = myMouse;
    static GlutKeyboardCallback keyboardCallback = myKeyboard;
    static GluiCallback controlCallback = myControl;
    public static int Main() {
        int status = start();
        if (status == 0) {
            glutMainLoop();
        }
        return status;
    }
    // All that comes before glutMainLoop. Fails before any window opens when no image is readable.
    public static int start() {
        _finddata_t found;
        int handle = _findfirst(cstring("images/*.bmp"), &found);
        // _findnext returns -1 once no further file matches, and a -1 handle means nothing
        // matched, so in that case nothing is added.
        for (int more = handle; more != -1; more = _findnext(handle, &found)) {
            imagefiles.Add(new string(found.name));
        }
        _findclose(handle);
        if (imagefiles.Count == 0) {
            System.Console.Error.WriteLine("No .bmp image in images/");
            return 1;
        }
        // Only the first listed image is tried here; if it does not load, the program ends with
        // code 1 before glutInit.
        if (!loadImage(0)) {
            return 1;
        }
        int argc = 0;
        glutInit(&argc, null);
        // 2u is GLUT_DOUBLE | GLUT_RGB.
        glutInitDisplayMode(2u);
        glutInitWindowSize(sourceimage->sizeX, sourceimage->sizeY);
        glutInitWindowPosition(10, 10);
        main_window = glutCreateWindow(cstring("Photograph"));
        glClearColor(0f, 0f, 0f, 0f);
        glutDisplayFunc(displayCallback);
        glutReshapeFunc(reshapeCallback);
        glutKeyboardFunc(keyboardCallback);
        glutMouseFunc(mouseCallback);
        glutMotionFunc(motionCallback);
        glutIdleFunc(idleCallback);
        // Mono does not move static fields, so the panel may keep their addresses.
        fixed (GLUI_Master_Object* master = &GLUI_Master) {
            // With the main window at x 10 and sizeX wide, the panel's left edge is 10 pixels past
            // the window's right edge.
            glui = GluiCreateWindow(master, cstring("Panel"), 0, sourceimage->sizeX + 20, 10);
        }
        // The panel keeps these addresses and stores the chosen item's index straight into
        // imagenumber and resolutionnumber.
        fixed (int* images = &imagenumber, levels = &resolutionnumber) {
            addListbox("Image", images, IMAGE_LISTBOX, imagefiles);
            GluiAddButton(glui, cstring("Deduce"), DEDUCE_BUTTON, controlCallback);
            // Item i gives drawGeneratedImage 16 << i cells a side: 0 gives 16, and 3 gives 128.
            addListbox("Resolution", levels, RESOLUTION_LISTBOX, new[] { "0: 16 x 16 cells", "1: 32 x 32", "2: 64 x 64", "3: 128 x 128" });
        }
        GluiSetMainWindow(glui, main_window);
        resetView();
        return 0;
    }
    /// <summary>
    /// Item ids are indices into items, so the image list's id is the imagefiles index that
    /// loadImage takes.
    /// </summary>
    static void addListbox(string name, int* live, int id, IList<string> items) {
        GLUI_Listbox* listbox = GluiAddListbox(glui, cstring(name), live, id, controlCallback);
        for (int i = 0; i < items.Count; i++) {
            GluiListboxAddItem(listbox, i, cstring(items[i]));
        }
    }
    static sbyte* cstring(string text) {
        return (sbyte*)Marshal.StringToHGlobalAnsi(text);
    }
    /// <summary>
    /// sourceimage changes only on success, so a failed choice keeps the current photo and view.
    /// </summary>
    static bool loadImage(int index) {
        _AUX_RGBImageRec* image = auxDIBImageLoadA(cstring("images/" + imagefiles[index]));
        if (image == null) {
            System.Console.Error.WriteLine("Cannot read images/" + imagefiles[index] + " as an uncompressed 24-bit .bmp");
            return false;
        }
        sourceimage = image;
        return true;
    }
    // Fits the main window, viewport and projection to the photo, a unit a pixel, and goes back to editing a new mesh.
    public static void resetView() {
        int w = sourceimage->sizeX, h = sourceimage->sizeY;
        glutSetWindow(main_window);
        glutReshapeWindow(w, h);
        glViewport(0, 0, w, h);
        // 5889u is GL_PROJECTION, 5888u GL_MODELVIEW.
        glMatrixMode(5889u);
        glLoadIdentity();
        gluOrtho2D(0, w, 0, h);
        glMatrixMode(5888u);
        glLoadIdentity();
        // The vanishing point starts at the centre and the rectangle spans the middle third; for a
        // 64 x 48 photo, mesh is {32, 24, 21.33, 16, 42.67, 32}.
        mesh = new float[] { w / 2f, h / 2f, w / 3f, h / 3f, w * 2f / 3f, h * 2f / 3f };
        // Zeroing deduceFlag lets myMouse pick points again, and the next deduce starts unturned
        // at 16 x 16 cells.
        deduceFlag = resolutionnumber = 0;
        theta = phi = 0f;
        GluiUpdate(glui);
        glutPostRedisplay();
    }
    // The panel's callback, with the id of the control that changed.
    public static void myControl(int control) {
        // The load is tried before resetView, which reads sourceimage. The resolution list's id
        // needs nothing here, since the panel has already written resolutionnumber.
        if (control == IMAGE_LISTBOX && loadImage(imagenumber)) {
            resetView();
        }
        if (control == DEDUCE_BUTTON) {
            deduce();
        }
    }
}
