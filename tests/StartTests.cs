/*
 * Checks start-up, failure without a readable image, quitting with q, the window keeping the
 * photo's size, and choosing another image. The failing and quitting cases run the program as its
 * own process, since this one has already started.
 */
using System.IO;
using Xunit;

public unsafe class StartTests {
    [Fact]
    public void Start_lists_the_images_and_opens_the_first_at_its_size() {
        Program.Start();
        Program.Events();
        Assert.Equal(new[] { "a.bmp", "b.bmp" }, Module.imagefiles);
        Assert.Equal(64, Module.sourceimage->sizeX);
        Assert.Equal(new[] { 64, 48 }, Program.MainWindowSize());
    }

    [Fact]
    public void Start_without_a_readable_image_says_so_and_fails() {
        string folder = Path.Combine(Program.Folder, "none");
        Directory.CreateDirectory(Path.Combine(folder, "images"));
        var run = Program.Run(folder, "");
        Assert.Equal(1, run.Item1);
        Assert.Contains("No .bmp image", run.Item2);
        // A file that matches *.bmp but is not a bitmap gets past the listing and fails in
        // loadImage.
        File.WriteAllText(Path.Combine(folder, "images/broken.bmp"), "not a bitmap");
        run = Program.Run(folder, "");
        Assert.Equal(1, run.Item1);
        Assert.Contains("Cannot read images/broken.bmp", run.Item2);
    }

    [Fact]
    public void Q_ends_the_program() {
        string folder = Path.Combine(Program.Folder, "quit");
        Program.Bmp(Path.Combine(folder, "images/quit.bmp"), 123, 45, (x, y) => 0);
        // Polls for about 10 seconds for a Photograph window of 123 x 45, which tells it apart
        // from this process's own window of the same title, then presses q.
        var run = Program.Run(folder, "for i in $(seq 50); do for w in $(xdotool search --name ^Photograph$); do " +
            "xdotool getwindowgeometry $w | grep -q 123x45 && xdotool windowfocus --sync $w key q && exit; done; sleep 0.2; done");
        Assert.Equal(0, run.Item1);
    }

    [Fact]
    public void A_resize_snaps_back_to_the_photo() {
        Program.Start();
        Module.glutReshapeWindow(300, 200);
        Program.Events();
        Assert.Equal(new[] { Module.sourceimage->sizeX, Module.sourceimage->sizeY }, Program.MainWindowSize());
    }

    [Fact]
    public void Choosing_an_image_loads_it_and_goes_back_to_editing() {
        Program.Start();
        Module.deduceFlag = 1;
        Module.theta = Module.phi = 0.5f;
        Module.resolutionnumber = 2;
        Module.imagenumber = 1;
        Module.myControl(Module.IMAGE_LISTBOX);
        Program.Events();
        Assert.Equal(new[] { 40, 30 }, Program.MainWindowSize());
        // b.bmp is 40 x 30, so resetView puts the vanishing point at (20, 15) and the rectangle
        // over its middle third.
        Assert.Equal(new float[] { 20, 15, 40 / 3f, 10, 80 / 3f, 20 }, Module.mesh);
        Assert.Equal(new float[] { 0, 0, 0, 0 }, new float[] { Module.deduceFlag, Module.theta, Module.phi, Module.resolutionnumber });
    }
}
