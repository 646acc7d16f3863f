namespace StepViewer {

    /// <summary>
    /// Names the Normal and Reverse scroll options, each with an upper-case EnumLabel.
    /// </summary>
    public enum PlayOption_Scroll {
        [EnumLabel("NORMAL")]
        Normal,
        [EnumLabel("REVERSE")]
        Reverse,
    }
}
