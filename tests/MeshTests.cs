/*
 * Checks that dragging control points through myMouse and myMotion keeps to the limits moveMesh
 * enforces, starting from a.bmp's mesh {32, 24, 21.33, 16, 42.67, 32}.
 */
using Xunit;

// The photo a.bmp is 64 x 48; GLUT's mouse y counts from the top.
public class MeshTests {
    [Fact]
    public void Dragging_the_vanishing_point_keeps_it_inside_the_rectangle() {
        Program.Start();
        Module.myMouse(0, 0, 33, 23);
        Module.myMotion(35, 28);
        Assert.Equal(new float[] { 35, 20 }, new[] { Module.mesh[0], Module.mesh[1] });
        // Mouse y -5 is photo y 53. The x clamps to the rectangle's right edge less one, 42.67 -
        // 1, and y clamps to its top edge less one, 31.
        Module.myMotion(100, -5);
        Assert.Equal(new float[] { 128 / 3f - 1, 31, 64 / 3f, 16, 128 / 3f, 32 }, Module.mesh);
        Module.myMouse(0, 1, 100, -5);
        Module.myMotion(30, 24);
        Assert.Equal(31, Module.mesh[1]);
    }

    [Fact]
    public void Dragging_a_corner_moves_its_two_edges_inside_the_photo_and_off_the_vanishing_point() {
        Program.Start();
        // Picks the top-right corner (42.67, 32), a pixel and a bit away; its limits run from the
        // vanishing point plus one, (33, 25), to the photo's size, (64, 48).
        Module.myMouse(0, 0, 42, 17);
        Module.myMotion(50, 8);
        Assert.Equal(new float[] { 32, 24, 64 / 3f, 16, 50, 40 }, Module.mesh);
        Module.myMotion(100, -10);
        Assert.Equal(new float[] { 64, 48 }, new[] { Module.mesh[4], Module.mesh[5] });
        Module.myMotion(0, 48);
        Assert.Equal(new float[] { 33, 25 }, new[] { Module.mesh[4], Module.mesh[5] });
    }

    [Fact]
    public void A_press_away_from_the_points_or_after_deducing_moves_nothing() {
        Program.Start();
        float[] before = (float[])Module.mesh.Clone();
        Module.myMouse(0, 0, 2, 2);
        Module.myMotion(32, 24);
        Module.deduceFlag = 1;
        Module.myMouse(0, 0, 32, 24);
        Module.myMotion(35, 20);
        Assert.Equal(before, Module.mesh);
    }
}
