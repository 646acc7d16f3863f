namespace StepViewer {

    /// <summary>
    /// An on/off mine option; each value carries an upper-case EnumLabel text.
    /// </summary>
    public enum PlayOption_Mine {
        [EnumLabel("ON")]
        On,
        [EnumLabel("OFF")]
        Off,
    }
}
