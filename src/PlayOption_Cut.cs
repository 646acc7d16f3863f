namespace StepViewer {

    /// <summary>
    /// Names the cut options Off, On1 and On2, each with its upper-case EnumLabel.
    /// </summary>
    public enum PlayOption_Cut {
        [EnumLabel("OFF")]
        Off,
        [EnumLabel("ON1")]
        On1,
        [EnumLabel("ON2")]
        On2,
    }
}
