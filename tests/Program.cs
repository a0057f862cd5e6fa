/*
 * Builds .bmp photos, starts the program in this process once from a temporary folder, pumps GLUT
 * events and reads the window size. It also runs the program as a child process for tests that
 * need a fresh start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

// GLUT initialises once a process, so the program starts here once.
static unsafe class Program {
    [DllImport("glut")] static extern void glutMainLoopEvent();
    [DllImport("glut")] static extern int glutGet(uint state);
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "module-tests-" + Process.GetCurrentProcess().Id);
    static int started = -1;

    // A 24-bit .bmp whose pixel (x, y from the bottom) has colour 0xRRGGBB.
    public static void Bmp(string path, int w, int h, Func<int, int, int> colour) {
        // Each row is padded to a multiple of 4 bytes: 123 pixels take 369 bytes, stored as 372.
        int stride = (w * 3 + 3) & ~3;
        var data = new byte[54 + stride * h];
        // Pairs of byte offset and value; each value writes 4 bytes, so order matters: the file
        // size at 2 overwrites the signature's upper half, and the bit count at 28 overwrites the
        // plane count's.
        int[] header = { 0, 0x4D42, 2, data.Length, 10, 54, 14, 40, 18, w, 22, h, 26, 1, 28, 24 };
        for (int i = 0; i < header.Length; i += 2)
            BitConverter.GetBytes(header[i + 1]).CopyTo(data, header[i]);
        for (int i = 0; i < w * h * 3; i++)
            data[54 + i / 3 / w * stride + i % (w * 3)] = (byte)(colour(i / 3 % w, i / 3 / w) >> 8 * (i % 3));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, data);
    }
    public static int Quadrants(int x, int y) {
        return x < 32 ? (y < 24 ? 0xFF0000 : 0x00FF00) : (y < 24 ? 0x0000FF : 0xFFFF00);
    }
    public static void Start() {
        if (started == -1) {
            Bmp(Path.Combine(Folder, "images/a.bmp"), 64, 48, Quadrants);
            Bmp(Path.Combine(Folder, "images/b.bmp"), 40, 30, (x, y) => 0x808080);
            // loadImage opens images/ relative to the current folder.
            Directory.SetCurrentDirectory(Folder);
            started = Module.start();
        }
        Xunit.Assert.Equal(0, started);
        Module.imagenumber = 0;
        // Every test starts back on a.bmp with a fresh mesh, flags and angles, set through the
        // panel's callback.
        Module.myControl(Module.IMAGE_LISTBOX);
    }
    public static void Events() {
        // About 300 ms of GLUT events, so that redraws and reshapes posted so far get handled.
        for (int i = 0; i < 15; i++) {
            glutMainLoopEvent();
            System.Threading.Thread.Sleep(20);
        }
    }
    public static int[] MainWindowSize() {
        Module.glutSetWindow(Module.main_window);
        return new[] { glutGet(102), glutGet(103) };
    }
    // Runs the program while a script acts on it: exit code and stderr.
    public static Tuple<int, string> Run(string folder, string script) {
        var info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Module.exe")) {
            WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true
        };
        using (var process = Process.Start(info)) {
            Process.Start("bash", "-c \"" + script + "\"").WaitForExit();
            if (!process.WaitForExit(10000)) process.Kill();
            return Tuple.Create(process.ExitCode, process.StandardError.ReadToEnd());
        }
    }
}
