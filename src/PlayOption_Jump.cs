namespace StepViewer {

    /// <summary>
    /// An on/off jump option; each value carries an upper-case EnumLabel text.
    /// </summary>
    public enum PlayOption_Jump {
        [EnumLabel("ON")]
        On,
        [EnumLabel("OFF")]
        Off,
    }
}
