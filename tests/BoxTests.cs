/*
 * Drives the photo a.bmp through deducing, drawing, the 4 and 6 keys and the idle redraw in the
 * one shared program instance. It checks the projected vertices and the pixels read back from GL.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class BoxTests {
    [DllImport("GL")] static extern void glReadBuffer(uint mode);
    [DllImport("GL")] static extern void glReadPixels(int x, int y, int w, int h, uint format, uint type, int* pixels);

    static void AssertNear(float[] expected, float[] actual) {
        Assert.InRange(actual[0], expected[0] - 1e-3f, expected[0] + 1e-3f);
        Assert.InRange(actual[1], expected[1] - 1e-3f, expected[1] + 1e-3f);
    }

    [Fact]
    public void Deduce_at_no_turn_shows_every_vertex_on_its_mesh_point_and_the_photo_where_it_was() {
        Program.Start();
        // Presses on the vanishing point (32, 24; mouse y is 48 - 24) and drags it to (30, 22),
        // inside its limits, so the deduced box is not symmetric.
        Module.myMouse(0, 0, 32, 24);
        Module.myMotion(30, 26);
        Module.myControl(Module.DEDUCE_BUTTON);
        float[] border = new float[2];
        for (int k = 0; k < 4; k++) {
            Module.borderPoint(k, border);
            AssertNear(new[] { Module.mesh[Module.controlPoints[k + 1, 0]], Module.mesh[Module.controlPoints[k + 1, 1]] }, Module.screenCoordinates[k]);
            AssertNear(border, Module.screenCoordinates[k + 4]);
        }
        Module.resolutionnumber = 1;
        Program.Events();
        Module.glutSetWindow(Module.main_window);
        int pixel;
        // GL_BACK, GL_RGBA, GL_UNSIGNED_BYTE
        glReadBuffer(1029u);
        foreach (var p in new[] { new[] { 4, 20 }, new[] { 60, 20 }, new[] { 4, 28 }, new[] { 60, 28 }, new[] { 20, 4 }, new[] { 32, 44 } }) {
            glReadPixels(p[0], p[1], 1, 1, 6408u, 5121u, &pixel);
            // On a little-endian machine the read int holds R in its low byte; this reorders it to
            // 0xRRGGBB to compare with the photo's quadrant colour at the same pixel.
            Assert.Equal(Program.Quadrants(p[0], p[1]), (pixel & 0xFF) << 16 | (pixel & 0xFF00) | (pixel >> 16 & 0xFF));
        }
    }

    [Fact]
    public void Keys_4_and_6_turn_the_view_and_back() {
        Program.Start();
        Module.myControl(Module.DEDUCE_BUTTON);
        // transfer builds a new array for each vertex, so before keeps the old coordinates after a
        // turn.
        float[] before = Module.screenCoordinates[4];
        Module.myKeyboard((byte)'4', 0, 0);
        Assert.True(System.Math.Abs(Module.screenCoordinates[4][0] - before[0]) > 1);
        Module.myKeyboard((byte)'6', 0, 0);
        AssertNear(before, Module.screenCoordinates[4]);
    }

    [Fact]
    public void Idle_shows_a_frame_drawn_anew() {
        Program.Start();
        Program.Events();
        Module.glutSetWindow(Module.main_window);
        Module.glClear(16384u);
        Module.myIdle();
        Program.Events();
        int pixel;
        glReadPixels(4, 4, 1, 1, 6408u, 5121u, &pixel);
        // Red at (4, 4), the photo's lower-left quadrant, after the clear shows that the idle call
        // led to a new frame.
        Assert.Equal(0xFF, pixel & 0xFFFFFF);
    }
}
