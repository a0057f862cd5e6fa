internal unsafe partial class Module {
    /// <summary>
    /// Declares the native image loader; the name is passed as a null-terminated byte string
    /// through sbyte*, and the call returns a pointer to an image record in native memory, which
    /// this class reads through fields such as sizeX, sizeY and data.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("glaux")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe _AUX_RGBImageRec* auxDIBImageLoadA(sbyte* p0);
    /// <summary>
    /// Binds the C runtime exit so the keyboard handler can end the process from inside a GLUT
    /// callback, where control otherwise stays in the native event loop.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libc")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void exit(int p0);
    /// <summary>
    /// The OpenGL, GLU and GLUT entry points below are bound by name to the native libraries, and
    /// their integer and enum arguments are passed as raw values such as the masks and formats seen
    /// in myDisplay.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glPointSize(float p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glEnd();
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glVertex2f(float p0, float p1);
    /// <summary>
    /// glBegin and glEnd must bracket glVertex2f calls, so the three are used as a group.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glBegin(uint p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glLineWidth(float p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glColor3f(float p0, float p1, float p2);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glDisable(uint p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glEnable(uint p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glCullFace(uint p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glPolygonMode(uint p0, uint p1);
    /// <summary>
    /// glViewport, gluOrtho2D, glMatrixMode and glLoadIdentity together set how 2D coordinates map
    /// to window pixels; glRasterPos2i in myDisplay depends on that mapping.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glViewport(int p0, int p1, int p2, int p3);
    [System.Runtime.InteropServices.DllImport("GLU")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void gluOrtho2D(double p0, double p1, double p2, double p3);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glLoadIdentity();
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glMatrixMode(uint p0);
    /// <summary>
    /// glutReshapeWindow is only a request that GLUT applies later, which is why myReshape does not
    /// redraw with the new size directly.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutReshapeWindow(int p0, int p1);
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutSetWindow(int p0);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glClearColor(float p0, float p1, float p2, float p3);
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutSwapBuffers();
    /// <summary>
    /// glDrawPixels reads width times height pixels from the pointer, so the buffer must hold at
    /// least that many in the stated format.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void glDrawPixels(int p0, int p1, uint p2, uint p3, void* p4);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glRasterPos2i(int p0, int p1);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glClear(uint p0);
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern int glutGetWindow();
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutPostRedisplay();
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void glutBitmapCharacter(void* p0, int p1);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glRasterPos2f(float p0, float p1);
    [System.Runtime.InteropServices.DllImport("GL")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glColor3ub(byte p0, byte p1, byte p2);
    /// <summary>
    /// The GLUI entry points take the native panel or control pointer as their first argument, so
    /// that pointer must come from GluiCreateWindow or the library that owns it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("glui")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void GluiUpdate(GLUI* p0);
    [System.Runtime.InteropServices.DllImport("glui")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void GluiSetMainWindow(GLUI* p0, int p1);
    /// <summary>
    /// _findfirst, _findnext and _findclose form one directory scan: the first returns a search
    /// handle or -1, the next returns 0 while entries remain, and the handle must be closed
    /// afterwards.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libmsvcrt")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern int _findclose(int p0);
    [System.Runtime.InteropServices.DllImport("libmsvcrt")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int _findnext(int p0, _finddata_t* p1);
    /// <summary>
    /// GluiListboxAddItem takes the list box, an integer id for the item and its text as a
    /// null-terminated byte string.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("glui")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int GluiListboxAddItem(GLUI_Listbox* p0, int p1, sbyte* p2);
    [System.Runtime.InteropServices.DllImport("libmsvcrt")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int _findfirst(sbyte* p0, _finddata_t* p1);
    [System.Runtime.InteropServices.DllImport("glui")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe GLUI* GluiCreateWindow(GLUI_Master_Object* p0, sbyte* p1, int p2, int p3, int p4);
    /// <summary>
    /// glutMainLoop hands control to GLUT and runs the callbacks below, such as myDisplay, myIdle,
    /// myReshape and myKeyboard.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutMainLoop();
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutInitWindowPosition(int p0, int p1);
    [System.Runtime.InteropServices.DllImport("glut")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern void glutInitDisplayMode(uint p0);
    [System.Runtime.InteropServices.DllImport("libmsvcrt")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute]
    public static extern uint _mainCRTStartup();
    /// <summary>
    /// Computes in double through System.Math and narrows the result to float, so precision is that
    /// of float.
    /// </summary>
    public static float cosf(float _X) {
        return (float)System.Math.Cos(_X);
    }
    public static float sinf(float _X) {
        return (float)System.Math.Sin(_X);
    }
    /// <summary>
    /// Unlike the C functions of the same names, cos and sin here take and return float; they
    /// behave the same as cosf and sinf.
    /// </summary>
    public static float cos(float _X) {
        return (float)System.Math.Cos(_X);
    }
    public static float sin(float _X) {
        return (float)System.Math.Sin(_X);
    }
    /// <summary>
    /// Redraws the main window in one of two modes chosen by deduceFlag: zero shows the loaded
    /// source image with the mesh over it, nonzero shows the generated result.
    /// </summary>
    public static unsafe void myDisplay() {
        // Other windows, such as a GLUI panel, can be current when GLUT calls back, and the
        // drawing below must land in the main window.
        if (glutGetWindow() != main_window) {
            glutSetWindow(main_window);
        }
        // 16384u is the color-buffer clear bit; the window has no depth buffer, so only color is
        // cleared.
        glClear(16384u);
        // Raster position (0, 0) puts the lower-left corner of the image at the origin of the
        // current projection, so the image fills the window only when the projection matches its
        // pixel size.
        if (deduceFlag == 0) {
            glRasterPos2i(0, 0);
            // The pixel count comes from the image record, so for an image of 640 by 480 this
            // reads 307200 pixels from data.
            glDrawPixels(sourceimage->sizeX, sourceimage->sizeY, 6407u, 5121u, sourceimage->data);
        }
        // The mesh is drawn after the pixels so that it lies on top of the image rather than under
        // it.
        if (deduceFlag == 0) {
            drawSpideryMesh();
        }
        // In the nonzero mode the source image is not drawn at all; the generated image replaces
        // it.
        if (deduceFlag != 0) {
            drawGeneratedImage();
            // The background pass runs only when resolutionnumber is 0, and it comes after
            // drawGeneratedImage, so it is drawn over the image.
            if (deduceFlag != 0 && resolutionnumber == 0) {
                draw3Dbackground();
            }
        }
        // Drawing goes to the back buffer, and nothing appears on screen until this swap.
        glutSwapBuffers();
    }
    /// <summary>
    /// Idle callback: it restores the main window and asks for a redraw, so every swap presents
    /// a freshly drawn frame.
    /// </summary>
    public static void myIdle() {
        // The main window is made current first, so the redisplay request goes to it and not to a
        // panel window.
        if (glutGetWindow() != main_window) {
            glutSetWindow(main_window);
        }
        // Requesting a redraw on every idle pass keeps myDisplay running continuously, so changes
        // to shared state show up without a key press.
        glutPostRedisplay();
    }
    /// <summary>
    /// Ignores the requested width and height and asks GLUT to size the window back to the source
    /// image, so the window always matches the image's pixel dimensions.
    /// </summary>
    public static unsafe void myReshape(int w, int h) {
        // The window is set unconditionally here, because glutReshapeWindow acts on whichever
        // window is current.
        glutSetWindow(main_window);
        glutReshapeWindow(sourceimage->sizeX, sourceimage->sizeY);
        glutPostRedisplay();
    }
    /// <summary>
    /// Quits on Escape or 'q', and rotates the view one step with the keypad digits: 2 and 8 change
    /// phi, 4 and 6 change theta.
    /// </summary>
    public static void myKeyboard(byte key, int x, int y) {
        switch ((char)key) {
        // Character 27 is Escape in ASCII.
        case (char)27:
        case 'q':
            // exit does not return, so the break after it is never reached.
            exit(0);
            break;
        case '2':
            // 0.017453292 is pi divided by 180, one degree in radians; pressing '2' three times
            // raises phi by about 0.0524 radians.
            phi = phi + 0.017453292f;
            // The matrix is rebuilt before the screen coordinates are recomputed, and both run on
            // every rotation key, so the next frame shows the new angle.
            getPerspectiveTransferMatrix();
            getTransferedEstimatedVerticesScreeenCoordinates();
            glutPostRedisplay();
            break;
        case '4':
            // '4' and '6' move theta in opposite directions by the same step, so one press of each
            // returns theta to its value before, apart from float rounding.
            theta = theta + 0.017453292f;
            getPerspectiveTransferMatrix();
            getTransferedEstimatedVerticesScreeenCoordinates();
            glutPostRedisplay();
            break;
        case '6':
            theta = theta - 0.017453292f;
            getPerspectiveTransferMatrix();
            getTransferedEstimatedVerticesScreeenCoordinates();
            glutPostRedisplay();
            break;
        case '8':
            phi = phi - 0.017453292f;
            getPerspectiveTransferMatrix();
            getTransferedEstimatedVerticesScreeenCoordinates();
            glutPostRedisplay();
            break;
        }
        // This runs for every key, including keys with no case, so any key press leads to a
        // redraw.
        glutPostRedisplay();
    }
}
