/*
 * Feeds small hand-written .sm and .dwi charts, a broken chart and an unsupported file to
 * SongData. The tests then check the header fields, the speed entries with their start times, and
 * each chart's notes, beats, columns and play sides.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace StepViewer.Tests {
	public class AnalyzerTests {
		static string write(string name, string text) {
			string dir = Path.Combine(Path.GetTempPath(), "StepViewerTests", Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void SmChartsHeaderSpeedsAndNotesAreRead() {
			string path = write("song.sm", "#TITLE:Song;\n#SUBTITLE:Sub;\n#ARTIST:Me; // comment\n#MUSIC:song.ogg;\n#OFFSET:-0.5;\n"
				+ "#BPMS:0=120,8=240;\n#STOPS:4=1.5;\n"
				+ "#NOTES:\n dance-single:\n Author:\n Hard:\n 9:\n 0,0,0,0,0:\n1000\n0M00\n0020\n0004\n,\n0000\n0000\n0030\n0003\n;\n"
				+ "#NOTES:\n dance-couple:\n :\n Easy:\n 2:\n 0,0,0,0,0:\n00001000\n10000000\n;\n");
			// 小数点がカンマの地域でも、譜面の数値はドット区切りで読む
			CultureInfo culture = CultureInfo.CurrentCulture;
			// German culture uses a comma as its decimal separator, so values such as -0.5 and 1.5
			// would misparse if parsing depended on the current culture.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			var song = new SongData(path);
			CultureInfo.CurrentCulture = culture;

			Assert.Equal("Song Sub", song.TitleString);
			Assert.Equal("Me", song.Artist);
			Assert.Equal("song.ogg", song.MusicPath);
			Assert.Equal(-0.5f, song.Offset);
			Assert.Equal(new[] { true, false, true }, song.SpeedEntries.Select(s => s.IsBpm));
			// At 120 BPM, 4 beats last 2 s, and the 1.5 s stop plus 4 more beats give 5.5 s.
			Assert.Equal(new[] { 0d, 2d, 5.5d }, song.SpeedEntries.Select(s => s.StartSeconds));

			SequenceType single = song.SequenceList[0];
			Assert.Equal(new[] { "dance", "single", "Author", "Hard", "9" }, new[] { single.Game, single.Style, single.Name, single.Difficulty, single.Level });
			Assert.Equal(2, single.MeasureCount);
			var notes = single.BaseNotesData;
			Assert.Equal(new[] { CommandType.Normal, CommandType.Mine, CommandType.Freeze, CommandType.Roll }, notes.Select(n => n.CommandType).ToArray());
			// Each four-row measure puts one row on each beat. The first measure gives beats 0 to
			// 3, and the freeze and roll ends in the last two rows of the second measure land on
			// beats 6 and 7.
			Assert.Equal(new[] { 0d, 1d, 2d, 3d }, notes.Select(n => n.Beat));
			Assert.Equal(6d, notes[2].NextCommand.Beat);
			Assert.Equal(7d, notes[3].NextCommand.Beat);
			Assert.Equal(ArrowDirection.Down, notes[1].Direction);

			SequenceType couple = song.SequenceList[1];
			Assert.Equal(2, couple.PlaySideCount);
			// In the eight-column couple chart, column 4 is side 1 and column 0 is side 0.
			Assert.Equal(new[] { 1, 0 }, couple.BaseNotesData.Select(n => n.PlaySide));
		}

		[Fact]
		public void DwiChartsHeaderSpeedsAndStepsAreRead() {
			string path = write("song.dwi", "#TITLE:Dwi;\n#ARTIST:A;\n#BPM:120;\n#GAP:250;\n#CHANGEBPM:32=240;\n#FREEZE:16=500;\n"
				+ "#SINGLE:MANIAC:8:2<48>(22)8!80000008;\n#DOUBLE:BASIC:3:4:6;\n#SOLO:BASIC:1:A;\n");
			var song = new SongData(path);

			Assert.Equal("Dwi", song.TitleString);
			Assert.Equal(-0.25f, song.Offset);
			// 曲ファイルがないときは同名のwav
			Assert.Equal(Path.ChangeExtension(path, "wav"), song.MusicPath);
			Assert.Equal(new[] { 0d, 4d, 8d }, song.SpeedEntries.Select(s => s.Beat));
			// The stop at beat 4 starts at 2 s, and its 0.5 s plus 4 more beats at 120 BPM put the
			// tempo change at 4.5 s.
			Assert.Equal(new[] { 0d, 2d, 4.5d }, song.SpeedEntries.Select(s => s.StartSeconds));

			SequenceType single = song.SequenceList[0];
			Assert.Equal(new[] { "single", "MANIAC", "8" }, new[] { single.Style, single.Difficulty, single.Level });
			var notes = single.BaseNotesData;
			// 2 / <4 8>（和音）/ (2 2)（16分）/ 8!8（フリーズ始点）... 8（終点）
			Assert.Equal(new[] { 0d, 0.5d, 0.5d, 1d, 1.25d, 1.5d }, notes.Select(n => n.Beat));
			Assert.Equal(new[] { 1, 0, 2, 1, 1, 2 }, notes.Select(n => n.LocationX));
			Assert.Equal(CommandType.Freeze, notes[5].CommandType);
			Assert.Equal(5d, notes[5].NextCommand.Beat);
			Assert.Equal(2, single.MeasureCount);

			SequenceType dbl = song.SequenceList[1];
			Assert.Equal(8, dbl.PanelCount);
			// The double chart uses eight columns, so the second pad's last arrow is column 7.
			Assert.Equal(new[] { 0, 7 }, dbl.BaseNotesData.Select(n => n.LocationX));
			// 6パネル: A は下と上
			Assert.Equal(new[] { 2, 3 }, song.SequenceList[2].BaseNotesData.Select(n => n.LocationX));
		}

		[Fact]
		public void UnreadableFilesBecomeTheErrorChart() {
			var broken = new SongData(write("broken.sm", "#TITLE:X;\n#BPMS:0=abc;\n"));
			Assert.Equal("エラー", broken.TitleString);
			Assert.False(string.IsNullOrEmpty(broken.Artist));
			// The error chart is a single sequence with difficulty ERROR that is five measures
			// long. Its artist text carries the error message, which for an unsupported type names
			// the file.
			Assert.Equal("ERROR", broken.SequenceList.Single().Difficulty);
			Assert.Equal(5, broken.SequenceList[0].MeasureCount);

			var other = new SongData(write("notes.txt", "text"));
			Assert.Equal("エラー", other.TitleString);
			Assert.Contains("notes.txt", other.Artist);
		}
	}
}
