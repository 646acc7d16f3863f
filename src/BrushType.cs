/*
 * Names the brush roles, from canvas and beat stripes to text and the judge belt.
 */
namespace StepViewer {

    public enum BrushType {
        Canvas,
        HeaderText,
        OddBeat,
        EvenBeat,
        MeasureText,
        BpmText,
        Stop,
        StopText,
        JudgeBelt,
    }
}
