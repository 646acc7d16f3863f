/*
 * Runs whole user tasks through FormMain as the program wires them: opening files and folders,
 * choosing charts, drawing with play options, saving images, playback and assist sounds, the
 * play-setting and option windows, and the menu. Each test writes its charts into a fresh
 * temporary folder, opens them through Window, and drives controls or private handlers by name.
 * Dialogs are answered with Window.Answer, registered before the call that shows them. Work posted
 * back by playback is waited for with Pump.
 */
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
		/// <summary>
		/// This is a DWI file with one single and one double chart, used where a second file is
		/// needed.
		/// </summary>
		const string other = "#TITLE:Other;\n#BPM:120;\n#SINGLE:BASIC:2:2468;\n#DOUBLE:MANIAC:7:2468:2468;\n";

		/// <summary>
		/// 一時フォルダにファイルを書く（名前と内容の組）。song.wavは4秒の無音。
		/// </summary>
		static string folder(params string[] namesAndTexts) {
			// A random subfolder keeps each test's files apart from those of other runs.
			string dir = Path.Combine(Path.GetTempPath(), "StepViewerTests", Path.GetRandomFileName());
			// Arguments come in pairs, so the index moves two at a time, and nested names get
			// their folder created first.
			for (int i = 0; i < namesAndTexts.Length; i += 2) {
				string path = Path.Combine(dir, namesAndTexts[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllText(path, namesAndTexts[i + 1]);
			}
			File.WriteAllBytes(Path.Combine(dir, "song.wav"), AudioPlayerTests.wave(4));
			// The trailing separator lets callers append a file name directly.
			return dir + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// 数値ボックスの中の入力欄に、1文字ずつ打つ。
		/// </summary>
		static void type(NumericUpDown box, string keys) {
			TextBox input = box.Controls.OfType<TextBox>().Single();
			input.SelectAll();
			foreach (char key in keys) {
				// Replacing the selection one character at a time makes each keystroke change the
				// text, as typing would.
				input.SelectedText = key.ToString();
			}
		}

		[Fact]
		public void OpenListsChartFilesAndSelectsTheLastOpenedAgain() {
			// a.dwi beside a.sm and readme.txt are written too, though the folder listing below
			// leaves them out.
			string dir = folder("a.sm", song, "a.dwi", other, Path.Combine("b", "other.dwi"), other, "readme.txt", "text");
			using (var w = new Window()) {
				// テストホストの引数（--port など）は起動時に開かれ、読めないのでエラー譜面になる
				Assert.Contains(w.Form.songData.SourceFilePath, Environment.GetCommandLineArgs().Skip(1).Select(Path.GetFullPath));
				Assert.Equal("エラー", w.Form.songData.TitleString);
				var files = w.Get<ToolStripComboBox>("inputFileSelector");
				w.Open(dir);
				Assert.Equal(new[] { "a.sm", Path.Combine("b", "other.dwi") }, files.Items.Cast<string>());
				// Opening a folder also loads its first listed file.
				Assert.Equal("Song", w.Form.songData.TitleString);

				files.SelectedIndex = 1;
				Assert.Equal("Other - StepViewer", w.Form.Text);
				w.Open(dir);
				// Reopening the same folder selects the file that was chosen last, not the first
				// one.
				Assert.Equal(1, files.SelectedIndex);

				// [Folder] と種類（1番目は .sm）で開く
				FormMain.userPreference.LastLoadFolderPath = dir;
				// The answer is registered before the click because menuOpen_Click waits in the
				// modal dialog until it closes.
				w.Answer("DialogForm", d => ((IButtonControl)d.AcceptButton).PerformClick());
				w.Call("menuOpen_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "a.sm" }, files.Items.Cast<string>());

				w.Call("FormMain_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dir + "a.dwi" }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
				// Dropping a single file opens that file, even one the folder listing left out.
				Assert.Equal(dir + "a.dwi", w.Form.songData.SourceFilePath);
				// 名前の頭が同じ隣どうしのフォルダは、共通のフォルダからの名前で並ぶ
				w.Call("FormMain_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dir + Path.Combine("b", "other.dwi"), dir + Path.Combine("bc", "other.dwi") }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
				Assert.Equal(new[] { Path.Combine("b", "other.dwi"), Path.Combine("bc", "other.dwi") }, files.Items.Cast<string>());
			}
		}

		[Fact]
		public void ChartListIsSortedAndTheLastStyleAndDifficultyAreChosenAgain() {
			string dir = folder("song.sm", song, "other.dwi", other, "empty.dwi", "#TITLE:Empty;\n#BPM:120;\n#SINGLE:BASIC:1:0000;\n");
			using (var w = new Window()) {
				var list = w.Get<ListBox>("inputSequenceSelector");
				w.Open(dir + "song.sm");
				// Single charts come before double, the easier one first, and difficulty names go
				// through the naming map, so Easy reads BASIC and Hard reads EXPERT.
				Assert.Equal(new[] { "[3] SINGLE BASIC", "[9] SINGLE EXPERT", "[8] DOUBLE EXPERT" }, list.Items.Cast<KeyValuePair<string, SequenceType>>().Select(i => i.Key));

				list.SelectedIndex = 2;
				var status = w.Get<ToolStripStatusLabel>("lblSequence");
				Assert.Equal("[8] DOUBLE EXPERT", status.Text);
				// The status bar repeats the label of the selected chart, drawn in Lime.
				Assert.Equal(Color.Lime, status.ForeColor);

				w.Call("acceptFiles", new[] { dir + "other.dwi" }, null);
				// Opening another file without choosing an index picks the chart with the last
				// style and difficulty again, and the DWI MANIAC chart shows as EXPERT.
				Assert.Equal("[7] DOUBLE EXPERT", w.Selected.GetSelectorString());

				// ノーツのない譜面も選べて、点は0
				w.Open(dir + "empty.dwi");
				// A chart whose only row is empty still gets a score list, holding a single 0.
				Assert.Equal(new[] { 0 }, w.Selected.ScoreData[0].Values);
			}
		}

		[Fact]
		public void ChartImageIsDrawnAndOptionsRedrawIt() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				// Both helpers reread the list on each call, because each option change below
				// alters it.
				Func<int[]> lanes = () => w.Selected.DrawNotesData.Select(n => n.LocationX).ToArray();
				Func<CommandType[]> types = () => w.Selected.DrawNotesData.Select(n => n.CommandType).ToArray();
				// Lanes in beat order: 0 at beat 0, the jump 0 and 3 at beat 1, the mine in lane 1
				// and freeze start in lane 2 at beat 2, then 1 at 4.5, the roll start 0 at 5 and 3
				// at 7. The hold ends at beats 4 and 6 have no entry of their own.
				Assert.Equal(new[] { 0, 0, 3, 1, 2, 1, 0, 3 }, lanes());
				Size size = w.Selected.OriginalImage.Size;

				type(w.Form.inputMeasurePerColumn, "1");
				// One measure per column makes the image shorter than the starting layout.
				Assert.True(w.Selected.OriginalImage.Height < size.Height);
				type(w.Form.inputMeasurePerColumn, "4");
				var speed = w.Get<ComboBox>("inputPlayOption_Speed");
				speed.Text = "2";
				// Speed 2 stretches the beats, so with four measures per column back the image is
				// taller.
				Assert.True(w.Selected.OriginalImage.Height > size.Height);
				speed.Text = "abc";
				Assert.Equal(Color.Yellow, speed.BackColor);
				// Text that is not a number is marked yellow, and the image returns to its
				// starting size.
				Assert.Equal(size, w.Selected.OriginalImage.Size);

				var turn = w.Get<ComboBox>("inputPlayOption_Turn");
				turn.SelectedValue = PlayOption_Turn.Mirror;
				// Mirror maps each lane to 3 minus the lane: 0 → 3, 3 → 0, 1 → 2, 2 → 1.
				Assert.Equal(new[] { 3, 3, 0, 2, 1, 2, 3, 0 }, lanes());
				turn.SelectedValue = PlayOption_Turn.Off;

				var freeze = w.Get<ComboBox>("inputPlayOption_Freeze");
				freeze.SelectedValue = PlayOption_Freeze.Off;
				Assert.DoesNotContain(CommandType.Freeze, types());
				Assert.DoesNotContain(CommandType.Roll, types());
				freeze.SelectedValue = PlayOption_Freeze.On;
				w.Get<ComboBox>("inputPlayOption_Jump").SelectedValue = PlayOption_Jump.Off;
				// With jumps off, no note is left at beat 1.
				Assert.DoesNotContain(1d, w.Selected.DrawNotesData.Select(n => n.Beat));
				w.Get<ComboBox>("inputPlayOption_Jump").SelectedValue = PlayOption_Jump.On;
				w.Get<ComboBox>("inputPlayOption_Cut").SelectedValue = PlayOption_Cut.On1;
				// Cut On1 keeps whole beats only: the note at 4.5 goes, while the jump at 1 and
				// the mine and freeze start at 2 stay.
				Assert.Equal(new[] { 0d, 1d, 1d, 2d, 2d, 5d, 7d }, w.Selected.DrawNotesData.Select(n => n.Beat));
			}
		}

		[Fact]
		public void ShuffleKeptAcrossStylesStaysInEachStylesLanes() {
			string dir = folder("solo.dwi", "#TITLE:Dwi;\n#BPM:120;\n#SINGLE:BASIC:2:2468;\n#SINGLE:MANIAC:8:8642;\n#DOUBLE:BASIC:4:2468:2468;\n#SOLO:BASIC:3:2468CD;\n");
			using (var w = new Window()) {
				var list = w.Get<ListBox>("inputSequenceSelector");
				// Index 3 is the six-lane SOLO chart; after shuffling, the sorted lanes are
				// exactly 0 to 5, and the same holds for the 8 double and 4 single lanes below.
				w.Open(dir + "solo.dwi", 3);
				w.Get<ComboBox>("inputPlayOption_Turn").SelectedValue = PlayOption_Turn.Shuffle;
				Assert.Equal(Enumerable.Range(0, 6), w.Selected.DrawNotesData.Select(n => n.LocationX).OrderBy(x => x));
				list.SelectedIndex = 2;
				Assert.Equal(Enumerable.Range(0, 8), w.Selected.DrawNotesData.Select(n => n.LocationX).OrderBy(x => x));
				list.SelectedIndex = 0;
				Assert.Equal(Enumerable.Range(0, 4), w.Selected.DrawNotesData.Select(n => n.LocationX).OrderBy(x => x));
				// 同じスタイルの譜面の間では、同じシャッフルのまま
				int[] map = FormMain.userPreference.TurnMap;
				list.SelectedIndex = 1;
				// Switching between two single charts keeps the very same map object.
				Assert.Same(map, FormMain.userPreference.TurnMap);
			}
		}

		[Fact]
		public void SaveWritesTheImageAndEveryChartAskingBeforeItOverwrites() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				FormMain.userPreference.LastSaveFolderPath = dir;
				w.Answer("DialogForm", d => {
					// The name box starts at the title, style and difficulty; typing a .jpg name
					// saves the image as JPEG.
					d.Controls.OfType<ComboBox>().Single(c => c.Text == "Song SINGLE_EXPERT").Text = "one.jpg";
					((IButtonControl)d.AcceptButton).PerformClick();
				});
				w.Call("menuSave_Click", null, EventArgs.Empty);
				using (Image saved = Image.FromFile(dir + "one.jpg")) {
					Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
					// The saved image has the size of the scaled image.
					Assert.Equal(w.Selected.ScaledImage.Size, saved.Size);
				}

				string[] all = { "Song SINGLE_BASIC.png", "Song SINGLE_EXPERT.png", "Song DOUBLE_EXPERT.png" };
				w.Answer("DialogForm", d => ((IButtonControl)d.AcceptButton).PerformClick());
				// Saving all charts writes one PNG per chart, named by title, style and
				// difficulty.
				w.Call("menuSaveAllSequence_Click", null, EventArgs.Empty);
				foreach (string name in all) {
					using (Image saved = Image.FromFile(dir + name)) {
						Assert.Equal(ImageFormat.Png, saved.RawFormat);
					}
				}

				// 既にあるときは尋ね、「いいえ」なら書かない
				File.WriteAllText(dir + all[2], "old");
				w.Answer("DialogForm", d => {
					((IButtonControl)d.AcceptButton).PerformClick();
					// The message box appears only after the save dialog is accepted, so its
					// answer is registered from inside the first one.
					w.Answer("MessageBoxForm", m => m.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick());
				});
				w.Call("menuSaveAllSequence_Click", null, EventArgs.Empty);
				Assert.Equal("old", File.ReadAllText(dir + all[2]));
			}
		}

		[Fact]
		public void PlaybackShowsThePositionScoreAndRewindsAtTheEnd() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				Assert.Equal("♪", w.Get<ToolStripButton>("inputSoundSwitch").Text);
				// With song.wav beside the chart, the sound switch shows ♪ and the player is an
				// AudioPlayer.
				Assert.IsType<AudioPlayer>(w.Form.player);

				// 5拍目: BPM 240の区間、それまでに6コンボ（最大7）、10個中7個目の点
				w.Call("setPlayPositionByBeat", 5d);
				var beat = w.Get<ToolStripLabel>("lblCurrentBeat");
				// The labels are updated from the playback side, so the test pumps messages until
				// the text arrives.
				w.Pump(() => beat.Text == "002 : 1.0");
				// Beat 5 is measure 2, one beat into it.
				Assert.Equal("002 : 1.0", beat.Text);
				Assert.Equal("BPM 240.000", w.Get<ToolStripLabel>("lblBpm").Text);
				ToolStripStatusLabel[] score = w.Get<List<ToolStripStatusLabel[]>>("lblScore")[0];
				// 6 of the 7 combo notes gives 85.7%.
				Assert.Equal("6 Combo(85.7%)", score[0].Text);
				Assert.Equal("777,770", score[2].Text);

				// 曲の終わり（4秒 = 10拍目）で先頭に戻り、ループなら再生を続ける
				var play = w.Get<ToolStripButton>("inputPlay");
				// Beat 10 traced: beats 0 to 2 at 120 take 1 s, the stop adds 0.5 s, and beats 2
				// to 4 take 1 s more. The last 1.5 s at 240 covers 6 beats.
				w.Call("setPlayPositionByBeat", 10d);
				w.Pump(() => play.Checked);
				Assert.Equal(PlayState.Playing, w.Form.player.State);
				// Loop is on at this point, so playback goes on from near the start.
				Assert.True(w.Form.player.CurrentTime < 1);
				play.Checked = false;
				w.Get<ToolStripButton>("inputLoop").Checked = false;
				w.Call("setPlayPositionByBeat", 10d);
				w.Pump(() => w.Form.player.CurrentTime == 0);
				Assert.Equal(0, w.Form.player.CurrentTime);
				// With loop off, the end rewinds to 0 and leaves playback stopped.
				Assert.False(play.Checked);
				Assert.NotEqual(PlayState.Playing, w.Form.player.State);
			}
		}

		[Fact]
		public void AssistSoundsAreWrittenAndSoundForNotesMinesAndBeats() {
			// The sound files are removed first so that the new window writes them again.
			foreach (string sound in new[] { "assist tick.*", "mine.*", "metronome.*" }) {
				foreach (string file in Directory.GetFiles(Application.StartupPath, sound)) {
					File.Delete(file);
				}
			}
			// 終わりの 7.5拍目に終点のないロールがあっても鳴る
			string dir = folder("song.sm", song.Replace("0001\n0000\n;", "0001\n4000\n;"));
			using (var w = new Window()) {
				Assert.Equal(AppResource.assist_tick, File.ReadAllBytes(Path.Combine(Application.StartupPath, "assist tick.ogg")));
				Assert.Equal(AppResource.mine, File.ReadAllBytes(Path.Combine(Application.StartupPath, "mine.ogg")));
				Assert.Equal(AppResource.metronome, File.ReadAllBytes(Path.Combine(Application.StartupPath, "metronome.mp3")));

				FormMain.userPreference.AssistTickJumpLouder = true;
				FormMain.userPreference.AssistTickBeatSpan = 4;
				w.Open(dir + "song.sm", 1);
				// Index 0 is the note sound, 2 the louder jump sound, 4 the mine and 6 the beat,
				// as the assert messages below name them.
				AudioPlayer[] tick = w.Get<AudioPlayer[]>("assistTick");
				// 1拍目のジャンプ（大きい音）と拍、2拍目の地雷とフリーズ始点
				w.Call("setPlayPositionByBeat", 1d);
				w.Get<ToolStripButton>("inputPlay").Checked = true;
				// Pump waits until each expected player has moved past time 0, that is, has
				// started sounding.
				w.Pump(() => tick[2].CurrentTime > 0 && tick[6].CurrentTime > 0);
				w.Call("setPlayPositionByBeat", 2d);
				w.Pump(() => tick[0].CurrentTime > 0 && tick[4].CurrentTime > 0);
				w.Get<ToolStripButton>("inputPlay").Checked = false;
				Assert.True(tick[2].CurrentTime > 0, "jump");
				Assert.True(tick[6].CurrentTime > 0, "beat");
				Assert.True(tick[0].CurrentTime > 0, "note");
				Assert.True(tick[4].CurrentTime > 0, "mine");
			}
		}

		[Fact]
		public void PlaySettingsReachThePreferenceAndTheSongAndCloseToHidden() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				w.Form.inputOpenPlaySetting.Checked = true;
				// Setting Checked and then calling the handler does what one click on the button
				// would.
				w.Call("inputOpenPlaySetting_Click", w.Form.inputOpenPlaySetting, EventArgs.Empty);
				var f = w.Get<FormPlayOption>("formPlayOption");
				Assert.True(f.Visible);

				// 入力された文字のとおりに届く
				type(f.inputGlobalOffset, "0.25");
				type(f.inputSongOffset, "0.5");
				type(f.inputAssistOffset, "-0.1");
				// The typed values arrive as typed: the global and assist offsets in the
				// preference, and the song offset on the loaded song.
				Assert.Equal(0.25, FormMain.userPreference.SongGlobalOffset);
				Assert.Equal(0.5f, w.Form.songData.Offset);
				Assert.Equal(-0.1, FormMain.userPreference.AssistTickOffset);
				Window.Field<CheckBox>(f, "inputAssistMine").Checked = false;
				Window.Field<CheckBox>(f, "inputAssistBeat").Checked = true;
				Window.Field<CheckBox>(f, "inputTempoWithoutPitch").Checked = true;
				Assert.False(FormMain.userPreference.AssistTickMine);
				// Turning the beat sound on sets the span to 4; Default later sets it back to 0.
				Assert.Equal(4, FormMain.userPreference.AssistTickBeatSpan);
				Assert.True(((AudioPlayer)w.Form.player).TempoWithoutPitch);
				// 大きめの音はすぐにアシスト音の音量に届く
				AudioPlayer[] tick = w.Get<AudioPlayer[]>("assistTick");
				Window.Field<CheckBox>(f, "inputAssistJumpLouder").Checked = true;
				// Louder sounds play at twice the base volume: ticks 2 and 3 against tick 0, and
				// tick 7 against tick 6.
				Assert.Equal(2 * tick[0].Volume, tick[2].Volume);
				Assert.Equal(2 * tick[0].Volume, tick[3].Volume);
				Window.Field<CheckBox>(f, "inputAssistBeatTopLouder").Checked = true;
				Assert.Equal(2 * tick[6].Volume, tick[7].Volume);

				Window.Field<Button>(f, "btnDefault").PerformClick();
				Assert.Equal(0, FormMain.userPreference.SongGlobalOffset);
				Assert.Equal(0, FormMain.userPreference.AssistTickOffset);
				Assert.True(FormMain.userPreference.AssistTickMine);
				Assert.Equal(0, FormMain.userPreference.AssistTickBeatSpan);

				// Closing only hides the window, and both toggles that open it are cleared.
				f.Close();
				Assert.False(f.Visible);
				Assert.False(f.IsDisposed);
				Assert.False(w.Form.inputOpenPlaySetting.Checked);
				Assert.False(w.Form.再生設定ウィンドウToolStripMenuItem.Checked);
			}
		}

		[Fact]
		public void ColoursAndFontAreAppliedAndRedrawnAndDefaultShowsTheDefaults() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				Color corner = Color.Empty, shownDefault = Color.Empty;
				// The callback runs inside the options dialog: it applies, reads the corner of the
				// drawn image, resets to defaults, then cancels.
				w.Answer("FormOption", d => {
					Window.Field<Button>(d, "inputCanvas").BackColor = Color.Navy;
					Window.Field<Button>(d, "inputHeaderTextFont").Font = new Font(FontFamily.GenericMonospace, 12F);
					Window.Field<Button>(d, "btnApply").PerformClick();
					corner = w.Selected.OriginalImage.GetPixel(0, 0);
					Window.Field<Button>(d, "btnDefault").PerformClick();
					shownDefault = Window.Field<Button>(d, "inputCanvas").BackColor;
					Window.Field<Button>(d, "btnCancel").PerformClick();
				});
				w.Call("menuConfig_Click", null, EventArgs.Empty);
				// Cancel after Apply keeps what Apply stored.
				Assert.Equal(Color.Navy.ToArgb(), FormMain.userPreference.BrushColor[BrushType.Canvas]);
				Assert.Equal(12F, FormMain.userPreference.TextFont.Size);
				Assert.Equal(Color.Navy.ToArgb(), corner.ToArgb());
				// Default only shows the defaults in the dialog, and white is the canvas default.
				Assert.Equal(Color.White.ToArgb(), shownDefault.ToArgb());
			}
		}

		[Fact]
		public void ViewTogglesVersionAndExitWhichSavesTheSettings() {
			string dir = folder("song.sm", song);
			using (var w = new Window()) {
				w.Open(dir + "song.sm", 1);
				// Each menu toggle hides or shows its panel; the first click hides the selector
				// panel and the second shows it.
				w.Get<ToolStripMenuItem>("表示オプション操作パネルToolStripMenuItem").PerformClick();
				Assert.False(w.Get<Panel>("pnlSequenceSelector").Visible);
				w.Get<ToolStripMenuItem>("表示オプション操作パネルToolStripMenuItem").PerformClick();
				Assert.True(w.Get<Panel>("pnlSequenceSelector").Visible);
				w.Get<ToolStripMenuItem>("ステータスバーToolStripMenuItem").PerformClick();
				Assert.False(w.Get<StatusStrip>("statusStrip").Visible);
				// The menu item and the toolbar button open the same play-setting window.
				w.Form.再生設定ウィンドウToolStripMenuItem.PerformClick();
				Assert.True(w.Form.inputOpenPlaySetting.Checked);
				Assert.True(w.Get<FormPlayOption>("formPlayOption").Visible);

				string version = null;
				w.Answer("FormVersionInfo", d => {
					version = Window.Field<Label>(d, "lblVersion").Text;
					d.Close();
				});
				w.Get<ToolStripMenuItem>("バージョン情報ToolStripMenuItem").PerformClick();
				// The version label has three lines.
				Assert.Equal(new[] { "StepViewer 1.0.0", "Copyright (C) StepViewer", "StepViewer" }, version.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

				w.Get<ToolStripMenuItem>("終了XToolStripMenuItem").PerformClick();
				Assert.True(w.Form.IsDisposed);
				// Exit disposes the form and saves the settings, so a fresh Load sees the last
				// opened file.
				Assert.Equal(dir + "song.sm", UserPreference.Load().LastLoadFilePath);
			}
		}
	}
}
