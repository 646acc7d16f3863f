/*
 * Checks two chart rules without opening a window: how SpeedEntry tempo and stop entries are
 * ordered and timed, and how a DrawCommand turns a row position into a beat, a play side and
 * changed copies of itself.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace StepViewer.Tests {
	public class ChartRuleTests {
		[Fact]
		public void SpeedEntriesSortBpmFirstAndStopsKeepTheTempoInForce() {
			var entries = new List<SpeedEntry> {
				new SpeedEntry(false, 4, 1f),
				new SpeedEntry(true, 4, 60),
				new SpeedEntry(true, 0, 120),
			};
			// Sorting runs before MakeStartSeconds, and the expected result puts both BPM entries
			// ahead of the stop that shares beat 4.
			entries.Sort();
			SpeedEntry.MakeStartSeconds(entries);

			Assert.Equal(new[] { true, true, false }, entries.Select(s => s.IsBpm));
			// 4拍 at 120 = 2秒。停止は同じ拍のBPM 60を引き継ぎ、その1秒後から次へ。
			Assert.Equal(new[] { 0d, 2d, 2d }, entries.Select(s => s.StartSeconds));
			Assert.Equal(60f, entries[2].BpmValue);
			Assert.Equal(1f, entries[2].StopValue);
			// The BPM entry at beat 4 carries no stop of its own.
			Assert.Equal(0f, entries[1].StopValue);
		}

		[Fact]
		public void DrawCommandBeatsSidesAndTurnedCopies() {
			var couple = new SequenceType("dance", "couple", "", "Easy", "1", "", new Analyzer_sm("", ""));
			// .smの2小節目、8行中3行目: ((1 * 8) + 3) * 4 / 8 = 5.5拍
			var head = new DrawCommand(44, 8, 5, CommandType.Freeze, ArrowDirection.Down, couple);
			// The freeze end sits at 48 / 8 = 6 beats.
			head.NextCommand = new DrawCommand(48, 8, 5, CommandType.Freeze, ArrowDirection.Down, couple);
			Assert.Equal(5.5d, head.Beat);
			Assert.Equal(1, head.PlaySide);
			Assert.Equal(0, new DrawCommand(0, 1, 3, CommandType.Normal, ArrowDirection.Right, couple).PlaySide);

			// The turned copy also moves its end to lane 7 facing Right, while the original end
			// stays in lane 5.
			var turned = new DrawCommand(head, 7, ArrowDirection.Right);
			Assert.Equal(7, turned.NextCommand.LocationX);
			Assert.Equal(ArrowDirection.Right, turned.NextCommand.Direction);
			Assert.Equal(6d, turned.NextCommand.Beat);
			Assert.Equal(5, head.NextCommand.LocationX);

			var normal = new DrawCommand(head, CommandType.Normal);
			Assert.Equal(CommandType.Normal, normal.CommandType);
			// A copy with another command type keeps the unreduced 44/8 fraction.
			Assert.Equal(44, normal.BeatNumerator);
			Assert.Equal(8, normal.BeatDenominator);
		}
	}
}
