/*
 * Names the arrow colouring options; each value carries an upper-case EnumLabel text.
 */
namespace StepViewer {

    public enum PlayOption_Arrow {
        [EnumLabel("NOTE")]
        Note,
        [EnumLabel("RAINBOW")]
        Rainbow,
        [EnumLabel("FLAT")]
        Flat,
    }
}
