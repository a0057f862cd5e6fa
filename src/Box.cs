internal unsafe partial class Module {
    public static void getPerspectiveTransferMatrix() {
    }
    public static void getTransferedEstimatedVerticesScreeenCoordinates() {
    }
    public static void drawGeneratedImage() {
    }
    public static void draw3Dbackground() {
    }
}
