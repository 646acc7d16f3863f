/*
 * Names a panel direction: None, eight compass directions, and Center.
 */
namespace StepViewer {

    public enum ArrowDirection {
        None,
        Left,
        Down,
        Up,
        Right,
        UpLeft,
        UpRight,
        DownLeft,
        DownRight,
        Center,
    }
}
