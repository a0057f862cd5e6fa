// sizeX * sizeY tightly packed RGB bytes, bottom row first.
public unsafe struct _AUX_RGBImageRec {
    public int sizeX, sizeY;
    public byte* data;
}
// The file name, without its folder; stubs/msvcrt.c shares this layout.
public unsafe struct _finddata_t {
    public fixed sbyte name[260];
}
// GLUI objects stay on the native side.
public struct GLUI {
}
public struct GLUI_Listbox {
}
public struct GLUI_Master_Object {
}
public delegate void GlutCallback();
public delegate void GlutXYCallback(int p0, int p1);
public delegate void GlutKeyboardCallback(byte p0, int p1, int p2);
public delegate void GlutMouseCallback(int p0, int p1, int p2, int p3);
public delegate void GluiCallback(int p0);
