/*
 * Holds one chart note: its beat both as a fraction and as a double, its column, type, direction
 * and play side, with copy constructors that move a note or change its type.
 */
namespace StepViewer {
	/// <summary>
	/// 譜面上のノーツ1つ。フリーズ・ロールは終点をNextCommandに持つ。
	/// </summary>
	public class DrawCommand {
		public int BeatNumerator { get; private set; }
		public int BeatDenominator { get; private set; }
		public double Beat { get; private set; }
		public int LocationX { get; private set; }
		public CommandType CommandType { get; private set; }
		public ArrowDirection Direction { get; private set; }
		public DrawCommand NextCommand { get; set; }
		/// <summary>
		/// 軸（カップルの2P側の列なら1）
		/// </summary>
		public int PlaySide { get; private set; }

		public DrawCommand(int beatNumerator, int beatDenominator, int locationX, CommandType commandType, ArrowDirection direction, SequenceType st) {
			BeatNumerator = beatNumerator;
			BeatDenominator = beatDenominator;
			Beat = (double)beatNumerator / beatDenominator;
			LocationX = locationX;
			CommandType = commandType;
			Direction = direction;
			// Integer division splits the columns evenly among the sides: with 8 panels and 2
			// sides, column 4 gives 4*2/8 = 1 and column 3 gives 6/8 = 0.
			PlaySide = locationX * st.PlaySideCount / st.PanelCount;
		}

		/// <summary>
		/// Turnで列を移したノーツ。終点も一緒に移す。
		/// </summary>
		public DrawCommand(DrawCommand source, int locationX, ArrowDirection direction)
			: this(source, source.CommandType) {
			LocationX = locationX;
			Direction = direction;
			if (source.NextCommand != null) {
				// The chained copy constructor shares source.NextCommand, so a moved copy of the
				// end note is made here and the source's end note stays in its column.
				NextCommand = new DrawCommand(source.NextCommand, locationX, direction);
			}
		}

		/// <summary>
		/// 種類だけ違う同じノーツ
		/// </summary>
		public DrawCommand(DrawCommand source, CommandType commandType) {
			BeatNumerator = source.BeatNumerator;
			BeatDenominator = source.BeatDenominator;
			Beat = source.Beat;
			LocationX = source.LocationX;
			CommandType = commandType;
			Direction = source.Direction;
			// The end note is shared by reference, not copied.
			NextCommand = source.NextCommand;
			PlaySide = source.PlaySide;
		}
	}
}
