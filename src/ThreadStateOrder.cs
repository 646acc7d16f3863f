/*
 * Names the thread states BeforeStart, Start, Pause and Stop.
 */
namespace StepViewer {
    public enum ThreadStateOrder {
        BeforeStart,
        Start,
        Pause,
        Stop,
    }
}
