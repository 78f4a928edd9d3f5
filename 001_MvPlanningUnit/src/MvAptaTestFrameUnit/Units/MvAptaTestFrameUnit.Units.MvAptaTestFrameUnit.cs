namespace MvAptaTestFrameUnit.Units {
/// <summary>
/// Empty unit holder; the frame's static constructor forces this class to initialise before the
/// frame is used.
/// </summary>
public partial class MvAptaTestFrameUnit {
}
}
