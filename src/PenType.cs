/*
 * Names the pens for measure lines, freeze and roll borders and grounds, and BPM and stop markers.
 */
namespace StepViewer {

    public enum PenType {
        Measure,
        FreezeBorder,
        FreezeGround,
        RollBorder,
        RollGround,
        Bpm,
        Stop,
    }
}
