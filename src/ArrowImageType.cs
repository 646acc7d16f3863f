/*
 * Lists arrow image kinds: divisions D4 to D64, four phases, freeze, roll and mine, with Unknown
 * as the default.
 */
namespace StepViewer {

    public enum ArrowImageType {
        Unknown,
        D4,
        D8,
        D12,
        D16,
        D24,
        D32,
        D48,
        D64,
        Phase1,
        Phase2,
        Phase3,
        Phase4,
        Freeze,
        Roll,
        Mine,
    }
}
