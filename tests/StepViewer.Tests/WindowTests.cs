using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StepViewer.Tests {
	/// <summary>
	/// shared/JOBS.md の各ジョブを、プログラムがつなぐとおりにFormMainから通す。
	/// </summary>
	public class WindowTests {
		/// <summary>
		/// SINGLE EXPERT: 0 左 / 1 左右ジャンプ / 2 地雷と4までのフリーズ / 4.5 下 / 5 6までのロール / 7 右。
		/// BPM 120、2拍目で0.5秒停止、4拍目からBPM 240。
		/// </summary>
		const string song = "#TITLE:Song;\n#ARTIST:Me;\n#MUSIC:song.wav;\n#OFFSET:0;\n#BPMS:0=120,4=240;\n#STOPS:2=0.5;\n"
			+ "#NOTES:\n dance-double:\n :\n Hard:\n 8:\n 0,0,0,0,0:\n10000000\n00000001\n;\n"
			+ "#NOTES:\n dance-single:\n :\n Hard:\n 9:\n 0,0,0,0,0:\n1000\n1001\n0M20\n0000\n,\n0030\n0100\n4000\n0000\n3000\n0000\n0001\n0000\n;\n"
			+ "#NOTES:\n dance-single:\n :\n Easy:\n 3:\n 0,0,0,0,0:\n1000\n;\n";
		const string other = "#TITLE:Other;\n#BPM:120;\n#SINGLE:BASIC:2:2468;\n#DOUBLE:MANIAC:7:2468:2468;\n";

		/// <summary>
		/// 一時フォルダにファイルを書く（名前と内容の組）。song.wavは4秒の無音。
		/// </summary>
		static string folder(params string[] namesAndTexts) {
			string dir = Path.Combine(Path.GetTempPath(), "StepViewerTests", Path.GetRandomFileName());
			for (int i = 0; i < namesAndTexts.Length; i += 2) {
				string path = Path.Combine(dir, namesAndTexts[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, namesAndTexts[i + 1]);
			}
			File.WriteAllBytes(Path.Combine(dir, "song.wav"), AudioPlayerTests.wave(4));
			return dir + Path.DirectorySeparatorChar;
		}

		static IEnumerable<string> items(ComboBox.ObjectCollection list) {
			return list.Cast<object>().Select(o => o is string ? (string)o : ((KeyValuePair<string, SequenceType>)o).Key);
		}

		[Fact]
		public void OpenListsChartFilesAndSelectsTheLastOpenedAgain() {
			string dir = folder("a.sm", song, "a.dwi", other, Path.Combine("b", "other.dwi"), other, "readme.txt", "text");
			using (var w = new Window()) {
				var files = w.Get<ToolStripComboBox>("inputFileSelector");
				w.Open(dir);
				Assert.Equal(new[] { "a.sm", Path.Combine("b", "other.dwi") }, items(files.Items));
				Assert.Equal("Song", w.Form.songData.TitleString);

				files.SelectedIndex = 1;
				Assert.Equal("Other - StepViewer", w.Form.Text);
				w.Open(dir);
				Assert.Equal(1, files.SelectedIndex);

				// [Folder] と種類（1番目は .sm）で開く
				FormMain.userPreference.LastLoadFolderPath = dir;
				w.Answer("DialogForm", d => ((IButtonControl)d.AcceptButton).PerformClick());
				w.Call("menuOpen_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "a.sm" }, items(files.Items));

				w.Call("FormMain_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dir + "a.dwi" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
				Assert.Equal(dir + "a.dwi", w.Form.songData.SourceFilePath);
			}
		}

		[Fact]
		public void ChartListIsSortedAndTheLastStyleAndDifficultyAreChosenAgain() {
			string dir = folder("song.sm", song, "other.dwi", other);
			using (var w = new Window()) {
				var list = w.Get<ListBox>("inputSequenceSelector");
				w.Open(dir + "song.sm");
				Assert.Equal(new[] { "[3] SINGLE BASIC", "[9] SINGLE EXPERT", "[8] DOUBLE EXPERT" }, list.Items.Cast<KeyValuePair<string, SequenceType>>().Select(i => i.Key));

				list.SelectedIndex = 2;
				var status = w.Get<ToolStripStatusLabel>("lblSequence");
				Assert.Equal("[8] DOUBLE EXPERT", status.Text);
				Assert.Equal(Color.Lime, status.ForeColor);

				w.Call("acceptFiles", new[] { dir + "other.dwi" }, null);
				Assert.Equal("[7] DOUBLE EXPERT", w.Selected.GetSelectorString());
			}
		}
	}
}
