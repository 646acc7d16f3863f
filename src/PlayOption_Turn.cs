namespace StepViewer {

    /// <summary>
    /// Names the lane rearrangement options Off, Mirror, Left, Right, LRFrip, UDFrip and Shuffle,
    /// each with an upper-case EnumLabel.
    /// </summary>
    public enum PlayOption_Turn {
        [EnumLabel("OFF")]
        Off,
        [EnumLabel("MIRROR")]
        Mirror,
        [EnumLabel("LEFT")]
        Left,
        [EnumLabel("RIGHT")]
        Right,
        [EnumLabel("LRFRIP")]
        LRFrip,
        [EnumLabel("UDFRIP")]
        UDFrip,
        [EnumLabel("SHUFFLE")]
        Shuffle,
    }
}
