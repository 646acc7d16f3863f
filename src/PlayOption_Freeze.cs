namespace StepViewer {

    /// <summary>
    /// Names the freeze options On, Off, Vanish and Only, each with an upper-case EnumLabel.
    /// </summary>
    public enum PlayOption_Freeze {
        [EnumLabel("ON")]
        On,
        [EnumLabel("OFF")]
        Off,
        [EnumLabel("VANISH")]
        Vanish,
        [EnumLabel("ONLY")]
        Only,
    }
}
