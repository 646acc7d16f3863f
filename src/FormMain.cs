/*
 * Main viewer window that loads .sm/.dwi charts, renders each chart as a bitmap with the chosen
 * play options, and plays the song while a band marks the current beat. Files or folders go
 * through acceptFiles into the file dropdown. Choosing a file runs FileChanged, which calls
 * readFile and then SequenceChanged, which calls drawImage and ScaleChanged. Two background
 * threads started once by readFile, playThreadMain and tickThreadMain, poll the player. They share
 * selectedSequence, sequenceChanging, playThreadStateOrder, beatA/beatB and the position-change
 * fields, and send UI work back through Invoke. Every mapping between beats and pixels goes
 * through beatToVirtualBeat, songData.VirtualBeatOfColumns and beatToPoint.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Un4seen.Bass;
using System.Threading;
using System.Data;
using System.Drawing.Printing;

namespace StepViewer {
	public partial class FormMain : Form {
		#region フィールド

		/// <summary>
		/// Created on demand by inputOpenPlaySetting_Click, and created again if the user has
		/// closed (disposed) it.
		/// </summary>
		private FormPlayOption formPlayOption;
		/// <summary>
		/// Built in MainFormLoad and hosted in the tool bar just before the play button; its value
		/// is the raw master volume saved in userPreference.
		/// </summary>
		private TrackBar inputVolume;
		/// <summary>
		/// Bound to playingTempoList; the selected row's float Key times 100 becomes
		/// player.TempoPercent in soundPropertyChanged.
		/// </summary>
		private ComboBox inputPlayingTempo;
		/// <summary>
		/// One array of three labels per play side: combo text, grey leading-zero padding, and the
		/// yellow score. SequenceChanged keeps the count equal to selectedSequence.PlaySideCount.
		/// </summary>
		private List<ToolStripStatusLabel[]> lblScore;
		/// <summary>
		/// Multiplier on the displayed score, set from the status-bar context menu; "95%" gives
		/// 0.95.
		/// </summary>
		private double scorePace = 1d;
		internal SongData songData = null;
		/// <summary>
		/// Volatile because both background threads read it while the UI thread replaces it.
		/// </summary>
		private volatile SequenceType selectedSequence = null;
		private Dictionary<PenType, Pen> pen;
		private Dictionary<BrushType, SolidBrush> brush;
		/// <summary>
		/// Arrow bitmaps cached by direction and image type; cleared in OptionApplied so new
		/// colours take effect, and disposed on close.
		/// </summary>
		private Dictionary<ArrowDirection, Dictionary<ArrowImageType, Bitmap>> arrow;
		/// <summary>
		/// For each arrow direction, the lowest non-empty pixel row of each pixel column of its
		/// image, or -1 for an empty column. It is cleared when the scroll option changes because
		/// reverse measures a flipped image.
		/// </summary>
		private Dictionary<ArrowDirection, int[]> bottomBorderList;

		/// <summary>
		/// Static, so other forms reach the same preferences; loaded in MainFormLoad and saved in
		/// MainFormClosed.
		/// </summary>
		internal static UserPreference userPreference;

		/// <summary>
		/// Maps unscaled image coordinates to displayed ones and back; ScaleChanged replaces it
		/// whenever the scale changes.
		/// </summary>
		private Scaler scaler;

		private Cursor handCursor = null;
		private Cursor gripCursor = null;

		private AudioPlayer audioPlayer = null;
		private SilentPlayer silentPlayer = null;
		/// <summary>
		/// Points at audioPlayer when the song's music can be played and at silentPlayer otherwise;
		/// every playback call goes through this field.
		/// </summary>
		internal IAudioPlayer player = null;
		/// <summary>
		/// Eight players. Indices 0 and 1 are note ticks used in turn, 2 and 3 the jump ticks, 4
		/// and 5 mine sounds, 6 the metronome and 7 the metronome at the start of a measure.
		/// </summary>
		private AudioPlayer[] assistTick = null;
		private Thread playThread = null;
		private Thread tickThread = null;
		/// <summary>
		/// Read by both threads on every pass; Stop ends their loops, Pause makes them idle, and
		/// Start lets them work.
		/// </summary>
		private volatile ThreadStateOrder playThreadStateOrder = ThreadStateOrder.BeforeStart;
		/// <summary>
		/// playPositionChanged and changedBeat are written together under playPositionChangeLocker.
		/// The tick thread takes them to reset its previous beat, so a seek does not fire ticks for
		/// the beats it skipped.
		/// </summary>
		private volatile Boolean playPositionChanged = false;
		private Double changedBeat = 0d;
		private Object playPositionChangeLocker;

		/// <summary>
		/// The A-B play range. abRelease sets them to Double.MinValue and Double.MaxValue so that
		/// the range tests exclude no beat.
		/// </summary>
		private double beatA, beatB;

		/// <summary>
		/// Band last painted over the current beat, in displayed coordinates; written by the play
		/// thread and filled again by the Paint handler.
		/// </summary>
		private Rectangle judgeBand = Rectangle.Empty;

		private DataTable playingTempoList;
		/// <summary>
		/// True while code fills controls itself; SequenceChanged, ScaleChanged and
		/// PlayOption_TurnChanged then return at once instead of redrawing for every assignment.
		/// </summary>
		private bool binding;
		/// <summary>
		/// Drag start point in screen coordinates and the scroll values at that moment, used by the
		/// drag handlers to move the view.
		/// </summary>
		private Point dragStartPoint;
		private int horizontalScrollValue;
		private int verticalScrollValue;
		/// <summary>
		/// Set while the tempo rows' display text is rewritten, so the tempo handler ignores the
		/// events this raises.
		/// </summary>
		private bool playingTempoListChanging;
		/// <summary>
		/// Style of chart the current userPreference.TurnMap was built for; drawImage builds a new
		/// map when a chart of another style is drawn.
		/// </summary>
		private string turnMapStyle;

		#endregion

		public FormMain() {
			InitializeComponent();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// フォームの初期化
		/// </summary>
		private void MainFormLoad(object sender, EventArgs e) {
			// Must exist before readFile calls rewind and before either thread starts, since both
			// take this lock.
			playPositionChangeLocker = new Object();
			Icon = AppResource.applicationIcon;

			// Cursors are made from resource bitmap handles and disposed in MainFormClosed; the
			// grip cursor is shown while dragging the image.
			handCursor = new Cursor(AppResource.hand.GetHicon());
			gripCursor = new Cursor(AppResource.grip.GetHicon());
			bottomBorderList = new Dictionary<ArrowDirection, int[]>();

			pen = new Dictionary<PenType, Pen>();
			brush = new Dictionary<BrushType, SolidBrush>();
			arrow = new Dictionary<ArrowDirection, Dictionary<ArrowImageType, Bitmap>>();

			this.Text = "StepViewer";

			// ファイル一覧ドロップダウンのコントロール
			inputFileSelector.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			// Owner drawing lets inputFileSelector_DrawItem show the open file in bold and a fixed
			// label in the edit area.
			inputFileSelector.ComboBox.DrawItem += new DrawItemEventHandler(inputFileSelector_DrawItem);

			inputVolume = new TrackBar();
			inputVolume.TickStyle = TickStyle.None;
			inputVolume.Maximum = 100;
			inputVolume.LargeChange = 10;
			inputVolume.SmallChange = 1;
			inputVolume.AutoSize = false;
			inputVolume.Height = 16;
			inputVolume.Width = 64;
			inputVolume.ValueChanged += new EventHandler(inputVolume_ValueChanged);
			// The volume slider is wrapped in a ToolStripControlHost and placed just before the
			// play button.
			toolBar.Items.Insert(toolBar.Items.IndexOf(inputPlay), new ToolStripControlHost(inputVolume));

			// Key holds the tempo multiplier and Value the shown text; updatePlayStateToolBar
			// later rewrites Value to add the resulting BPM.
			playingTempoList = new DataTable();
			playingTempoList.Columns.Add(new DataColumn("Key", typeof(float)));
			playingTempoList.Columns.Add(new DataColumn("Value", typeof(String)));
			playingTempoList.Rows.Add(new Object[] { 0.5f, "x0.5" });
			playingTempoList.Rows.Add(new Object[] { 0.6f, "x0.6" });
			playingTempoList.Rows.Add(new Object[] { 0.75f, "x0.75" });
			playingTempoList.Rows.Add(new Object[] { 0.8f, "x0.8" });
			playingTempoList.Rows.Add(new Object[] { 0.9f, "x0.9" });
			playingTempoList.Rows.Add(new Object[] { 0.95f, "x0.95" });
			playingTempoList.Rows.Add(new Object[] { 1f, "x1.0" });
			playingTempoList.Rows.Add(new Object[] { 1.1f, "x1.1" });
			playingTempoList.Rows.Add(new Object[] { 1.2f, "x1.2" });
			playingTempoList.Rows.Add(new Object[] { 1.5f, "x1.5" });
			playingTempoList.Rows.Add(new Object[] { 2f, "x2.0" });
			inputPlayingTempo = new ComboBox();
			inputPlayingTempo.AutoSize = false;
			inputPlayingTempo.Width = 90;
			inputPlayingTempo.DropDownStyle = ComboBoxStyle.DropDownList;
			inputPlayingTempo.DisplayMember = "Value";
			inputPlayingTempo.ValueMember = "Key";
			inputPlayingTempo.DataSource = playingTempoList;
			inputPlayingTempo.MaxDropDownItems = playingTempoList.Rows.Count;
			inputPlayingTempo.SelectedValueChanged += new EventHandler(inputPlayingTempo_SelectedIndexChanged);
			inputPlayingTempo.DropDownClosed += new EventHandler(inputPlayingTempo_SelectedIndexChanged);
			toolBar.Items.Insert(toolBar.Items.IndexOf(lblBpm) + 1, new ToolStripControlHost(inputPlayingTempo));
			// Selects the x1.0 row. The change event reaches soundPropertyChanged, which returns
			// early because player is still null at this point.
			inputPlayingTempo.SelectedValue = 1f;

			lblScore = new List<ToolStripStatusLabel[]>();
			scorePace = 1d;

			// The image box stays zero-sized until a chart has been drawn.
			pboxStepImage.SetBounds(0, 0, 0, 0);
			pboxStepImage.Cursor = handCursor;
			// Parenting the A and B markers to the image makes their positions image coordinates,
			// so they scroll with the chart.
			pboxPointA.Parent = pboxStepImage;
			pboxPointB.Parent = pboxStepImage;
			// Sets the A-B sentinels before anything can test them.
			abRelease();

			audioPlayer = new AudioPlayer();
			silentPlayer = new SilentPlayer();

			// 無音プレーヤーを選択しておく（選曲までに初期化が終わらなかったときを考えて）
			player = silentPlayer;

			// 各種選択肢の初期化
			Util.MakeComboBoxOfEnum(inputPlayOption_Turn, PlayOption_Turn.Off);
			// The option handlers return early while userPreference is still null, so filling
			// these lists here changes no preference and draws nothing.
			Util.MakeComboBoxOfEnum(inputPlayOption_Scroll, PlayOption_Scroll.Normal, PlayOption_Scroll.Reverse);
			Util.MakeComboBoxOfEnum(inputPlayOption_Arrow, PlayOption_Arrow.Note, PlayOption_Arrow.Rainbow, PlayOption_Arrow.Flat);
			Util.MakeComboBoxOfEnum(inputPlayOption_Cut, PlayOption_Cut.Off, PlayOption_Cut.On1, PlayOption_Cut.On2);
			Util.MakeComboBoxOfEnum(inputPlayOption_Freeze, PlayOption_Freeze.On, PlayOption_Freeze.Off, PlayOption_Freeze.Vanish, PlayOption_Freeze.Only);
			Util.MakeComboBoxOfEnum(inputPlayOption_Jump, PlayOption_Jump.On, PlayOption_Jump.Off);
			Util.MakeComboBoxOfEnum(inputPlayOption_Mine, PlayOption_Mine.On, PlayOption_Mine.Off);

			// 設定をロード
			userPreference = UserPreference.Load();

			// スケール設定オブジェクトを作成
			scaler = new Scaler(userPreference.Scale);

			// アシスト音の初期化。アシスト音のファイルがなければリソースから作成する。
			assistTick = new AudioPlayer[8];
			// Each sound is looked up as a file beside the executable; if none matches, the
			// bundled resource bytes are written there first and that file is used.
			assistTick[0] = new AudioPlayer();
			string[] files = Directory.GetFiles(Application.StartupPath, "assist tick.*");
			if (files.Length == 0) {
				files = new String[] { Application.StartupPath + Path.DirectorySeparatorChar + "assist tick.ogg" };
				using (FileStream fs = new FileStream(files[0], FileMode.Create, FileAccess.Write)) {
					fs.Write(AppResource.assist_tick, 0, AppResource.assist_tick.Length);
				}
			}
			assistTick[0].FilePath = files[0];
			// Indices 1 to 3 derive from the tick sound, 4 and 5 from the mine sound and 6 and 7
			// from the metronome; 4 and 6 get their own file path after cloning.
			assistTick[1] = assistTick[0].ThinClone();
			assistTick[2] = assistTick[0].ThinClone();
			assistTick[3] = assistTick[2].ThinClone();
			assistTick[4] = assistTick[0].ThinClone();
			files = Directory.GetFiles(Application.StartupPath, "mine.*");
			if (files.Length == 0) {
				files = new String[] { Application.StartupPath + Path.DirectorySeparatorChar + "mine.ogg" };
				using (FileStream fs = new FileStream(files[0], FileMode.Create, FileAccess.Write)) {
					fs.Write(AppResource.mine, 0, AppResource.mine.Length);
				}
			}
			assistTick[4].FilePath = files[0];
			assistTick[5] = assistTick[4].ThinClone();
			assistTick[6] = assistTick[0].ThinClone();
			files = Directory.GetFiles(Application.StartupPath, "metronome.*");
			if (files.Length == 0) {
				files = new String[] { Application.StartupPath + Path.DirectorySeparatorChar + "metronome.mp3" };
				using (FileStream fs = new FileStream(files[0], FileMode.Create, FileAccess.Write)) {
					fs.Write(AppResource.metronome, 0, AppResource.metronome.Length);
				}
			}
			assistTick[6].FilePath = files[0];
			assistTick[7] = assistTick[6].ThinClone();
			
			// ウィンドウサイズと状態を復元
			menuSaveFormBounds.Checked = userPreference.SaveFormBounds;
			// The window is made normal first so the saved bounds apply to the normal window, then
			// maximized if it was saved that way; saved bounds with a negative left or top are not
			// restored.
			WindowState = FormWindowState.Normal;
			if (userPreference.SaveFormBounds) {
				if (userPreference.FormBounds.Left >= 0 && userPreference.FormBounds.Top >= 0) {
					this.Bounds = userPreference.FormBounds;
				}
				if (userPreference.FormMaximized) {
					WindowState = FormWindowState.Maximized;
				}
			}

			// ユーザー設定で画面を初期化
			if (userPreference.FitScale) {
				// Index 0 is the fit-to-window entry; any other scale is restored as its percent
				// text.
				inputScale.SelectedIndex = 0;
			} else {
				// This raises ScaleChanged, which returns because no sequence is selected yet.
				inputScale.Text = userPreference.ScalePercent.ToString();
			}
			inputMeasurePerColumn.Value = userPreference.MeasurePerColumn;
			inputTailAlpha.Value = userPreference.TailAlphaRaw;
			inputPlayOption_Speed.Items.Clear();
			inputPlayOption_Speed.Items.AddRange(userPreference.PlayOption_SpeedList.ToArray());
			// A leading "C" marks constant speed; PlayOption_SpeedChanged parses the text back the
			// same way, so "C400" round-trips.
			inputPlayOption_Speed.Text =
				(userPreference.PlayOption_SpeedConstant ? "C" : "")
				+ userPreference.PlayOption_Speed.ToString();
			// Only Off is offered until a chart is selected; SequenceChanged then builds the list
			// for the chart's style and restores the saved turn.
			inputPlayOption_Turn.SelectedValue = PlayOption_Turn.Off;
			inputPlayOption_Scroll.SelectedValue = userPreference.PlayOption_Scroll;
			inputPlayOption_Arrow.SelectedValue = userPreference.PlayOption_Arrow;
			inputPlayOption_Cut.SelectedValue = userPreference.PlayOption_Cut;
			inputPlayOption_Freeze.SelectedValue = userPreference.PlayOption_Freeze;
			inputPlayOption_Jump.SelectedValue = userPreference.PlayOption_Jump;
			inputPlayOption_Mine.SelectedValue = userPreference.PlayOption_Mine;
			inputDispBpmChange.Checked = userPreference.DispBpmChange;
			// Each handler is called directly because assigning a Checked value equal to the
			// current one raises no CheckedChanged.
			inputDispBpmChange_CheckedChanged(null, null);
			inputDispStop.Checked = userPreference.DispStop;
			inputDispStop_CheckedChanged(null, null);
			inputDispMeasureLine.Checked = userPreference.DispMeasureLine;
			inputDispMeasureLine_CheckedChanged(null, null);
			inputFreezeMono.Checked = !userPreference.FreezeColoring;
			inputFreezeMono_CheckedChanged(null, null);
			// Setting the slider raises ValueChanged, which now applies the volume because player
			// has been set.
			inputVolume.Value = userPreference.VolumeRaw;
			
			// Every pen starts one pixel wide in its saved colour; the stop pen is widened to 2
			// and the BPM pen to 3.
			foreach (PenType pt in Enum.GetValues(typeof(PenType))) {
				pen[pt] = new Pen(Color.FromArgb(userPreference.PenColor[pt]), 1);
			}
			pen[PenType.Stop].Width = 2;
			pen[PenType.Bpm].Width = 3;
			foreach (BrushType bt in Enum.GetValues(typeof(BrushType))) {
				brush[bt] = new SolidBrush(Color.FromArgb(userPreference.BrushColor[bt]));
			}
			// The judge belt keeps its saved RGB but takes its alpha from JudgeBeltAlphaMax0To255.
			brush[BrushType.JudgeBelt].Color = Color.FromArgb(
				userPreference.JudgeBeltAlphaMax0To255,
				brush[BrushType.JudgeBelt].Color);
			
			// args[0] is the program itself; any further arguments are files or folders, resolved
			// to full paths and loaded. With none, the open dialog is shown.
			string[] args = Environment.GetCommandLineArgs();
			if (args.Length > 1) {
				string[] all = new string[args.Length - 1];
				for (int i = 1; i < args.Length; i++) {
					all[i - 1] = Path.GetFullPath(args[i]);
				}
				acceptFiles(all, null);
			} else {
				menuOpen_Click(menuOpen, null);
			}
		}

		private void inputVolume_ValueChanged(object sender, EventArgs e) {
			userPreference.VolumeRaw = inputVolume.Value;
			soundPropertyChanged();
		}

		/// <summary>
		/// フォーム終了時、設定保存と、画像リソースの解放を行う
		/// </summary>
		private void MainFormClosed(object sender, FormClosedEventArgs e) {
			// 再生スレッドを確実に終了させる
			waitForPlayThreadStop();

			// 与えられたファイルから作られたプレーヤーを破棄する
			foreach (AudioPlayer ap in assistTick) {
				// Runs only after waitForPlayThreadStop, so neither thread can still be using a
				// player being disposed.
				ap.Dispose();
			}
			if (audioPlayer != null) {
				audioPlayer.Dispose();
			}
			if (silentPlayer != null) {
				silentPlayer.Dispose();
			}
			
			userPreference.SaveFormBounds = menuSaveFormBounds.Checked;
			userPreference.FormMaximized = WindowState == FormWindowState.Maximized;
			// RestoreBounds is saved for a maximized window so that the normal size and place come
			// back next time.
			userPreference.FormBounds = userPreference.FormMaximized
				? RestoreBounds
				: Bounds;
			userPreference.Save();
			if (handCursor != null) {
				handCursor.Dispose();
			}
			if (gripCursor != null) {
				gripCursor.Dispose();
			}
			foreach (Brush b in brush.Values) {
				b.Dispose();
			}
			foreach (Pen p in pen.Values) {
				p.Dispose();
			}
			foreach (Dictionary<ArrowImageType, Bitmap> dict in arrow.Values) {
				foreach (Bitmap bmp in dict.Values) {
					bmp.Dispose();
				}
			}
		}

		/// <summary>
		/// 再生スレッドが終了するまで待たせる
		/// </summary>
		private void waitForPlayThreadStop() {
			// Stop ends both thread loops. The wait keeps pumping messages because the play thread
			// calls Invoke on this UI thread, and a blocking wait would never let that call
			// finish.
			playThreadStateOrder = ThreadStateOrder.Stop;
			if (playThread != null) {
				while (playThread.IsAlive || tickThread.IsAlive) {
					Application.DoEvents();
				}
			}
		}
		
		/// <summary>
		/// 譜面ファイルが選択されたら呼ばれるメソッド。
		/// </summary>
		private void FileChanged(object sender, EventArgs e) {
			// readFile replaces songData before SequenceChanged draws the new chart, so the threads wait from here.
			sequenceChanging = true;
			// The old A-B range refers to beats of the previous song.
			abRelease();
			// Items hold paths with commonPath removed, so the prefix is put back to get the full
			// path.
			readFile(commonPath + inputFileSelector.SelectedItem);
			ImagePropertyChanged(sender, e);
			// ImagePropertyChanged has just run SequenceChanged, which clears sequenceChanging
			// again.
			lblSongName.Text = songData.TitleString;
		}

		private volatile Boolean sequenceChanging = false;
		/// <summary>
		/// 選択シーケンスが変わったときに呼ばれるメソッド
		/// </summary>
		private void SequenceChanged(object sender, EventArgs e) {
			// Returns without touching sequenceChanging, so a caller that set it stays responsible
			// for clearing it.
			if (binding) {
				return;
			}
			sequenceChanging = true;
			
			// Kept to learn how many score label groups must be added or removed below.
			int oldPlaySideCount = selectedSequence == null ? 0 : selectedSequence.PlaySideCount;
			selectedSequence = inputSequenceSelector.SelectedValue as SequenceType;

			if (selectedSequence != null) {
				// Remembered so readFile can pick a chart of the same style and difficulty in the
				// next file.
				userPreference.LastSequeceStyle = selectedSequence.MappedStyle;
				userPreference.LastSequnceDifficulty = selectedSequence.MappedDifficulty;
			}
			// 各種ドロップダウンリストに値をセットしていく。
			// この処理が終わった後でドロップダウンリストが変更されたことによる
			// 再描画が何度も起こると効率が悪いため、bindingフィールドを使って
			// 描画しないようにしている。
			binding = true;
			try {
				// The turn choices depend on game and style: single and couple get left, right,
				// mirror and shuffle; solo adds the two flips; double gets mirror and shuffle;
				// anything else gets only Off.
				switch (selectedSequence == null ? string.Empty : selectedSequence.Game) {
					case "dance":
						switch (selectedSequence.Style) {
							case "single":
							case "couple":
								Util.MakeComboBoxOfEnum(
									inputPlayOption_Turn,
									PlayOption_Turn.Off,
									PlayOption_Turn.Left,
									PlayOption_Turn.Right,
									PlayOption_Turn.Mirror,
									PlayOption_Turn.Shuffle);
								break;
							case "solo":
								Util.MakeComboBoxOfEnum(
									inputPlayOption_Turn,
									PlayOption_Turn.Off,
									PlayOption_Turn.Left,
									PlayOption_Turn.Right,
									PlayOption_Turn.LRFrip,
									PlayOption_Turn.UDFrip,
									PlayOption_Turn.Mirror,
									PlayOption_Turn.Shuffle);
								break;
							case "double":
								Util.MakeComboBoxOfEnum(
									inputPlayOption_Turn,
									PlayOption_Turn.Off,
									PlayOption_Turn.Mirror,
									PlayOption_Turn.Shuffle);
								break;
							default:
								Util.MakeComboBoxOfEnum(
									inputPlayOption_Turn,
									PlayOption_Turn.Off);
								break;
						}
						break;
					default:
						Util.MakeComboBoxOfEnum(
							inputPlayOption_Turn,
							PlayOption_Turn.Off);
						break;
				}
				// A saved turn missing from the new list leaves no selection. TurnMap is cleared
				// unless the turn is Shuffle, so drawImage builds it again while a shuffle keeps
				// its layout.
				inputPlayOption_Turn.SelectedValue = userPreference.PlayOption_Turn;
				if (userPreference.PlayOption_Turn != PlayOption_Turn.Shuffle) {
					userPreference.TurnMap = null;
				}
			} finally {
				binding = false;
			}
			// This runs outside binding, so PlayOption_TurnChanged stores Off and redraws through
			// ImagePropertyChanged, which re-enters this method.
			if (inputPlayOption_Turn.SelectedIndex == -1) {
				inputPlayOption_Turn.SelectedValue = PlayOption_Turn.Off;
			}
			// drawImage reuses an existing image or draws a new one; ScaleChanged then fits the
			// result to the current scale.
			drawImage(selectedSequence, false);
			ScaleChanged(sender, e);

			if (selectedSequence != null) {
				lblSequence.Text = selectedSequence.GetSelectorString();
				// The status text is coloured by mapped difficulty; unknown names use white.
				switch (selectedSequence.MappedDifficulty) {
					case "BEGINNER":
						lblSequence.ForeColor = Color.Cyan;
						break;
					case "BASIC":
						lblSequence.ForeColor = Color.Orange;
						break;
					case "DIFFICULT":
						lblSequence.ForeColor = Color.HotPink;
						break;
					case "EXPERT":
						lblSequence.ForeColor = Color.Lime;
						break;
					case "CHALLENGE":
						lblSequence.ForeColor = Color.Violet;
						break;
					default:
						lblSequence.ForeColor = Color.White;
						break;
				}
			}
			int newPlaySideCount = selectedSequence == null ? 0 : selectedSequence.PlaySideCount;
			// Labels are removed from the last side backward, three per side, so lblScore and the
			// status strip stay in step.
			if (newPlaySideCount < oldPlaySideCount) {
				// ラベル数を減らす
				for (int i = oldPlaySideCount - 1; i >= newPlaySideCount; i--) {
					statusStrip.Items.Remove(lblScore[i][2]);
					statusStrip.Items.Remove(lblScore[i][1]);
					statusStrip.Items.Remove(lblScore[i][0]);
					lblScore.RemoveAt(i);
				}
			} else if (newPlaySideCount > oldPlaySideCount) {
				// ラベル数を増やす
				for (int i = oldPlaySideCount; i < newPlaySideCount; i++) {
					ToolStripStatusLabel[] niw = new ToolStripStatusLabel[3];
					niw[0] = new ToolStripStatusLabel();
					niw[0].ForeColor = Color.White;
					niw[1] = new ToolStripStatusLabel();
					niw[1].ForeColor = Color.DimGray;
					niw[2] = new ToolStripStatusLabel();
					niw[2].BackColor = Color.Transparent;
					niw[2].ForeColor = Color.Yellow;
					Padding padding = niw[2].Margin;
					// The negative left margin pulls the yellow score up against the grey padding
					// so that both read as one ten-character number.
					padding.Left = -9;
					niw[2].Margin = padding;
					lblScore.Add(niw);
					statusStrip.Items.Add(niw[0]);
					statusStrip.Items.Add(niw[1]);
					statusStrip.Items.Add(niw[2]);
				}
			}
			// Lets both threads use selectedSequence and its data again.
			sequenceChanging = false;
		}

		/// <summary>
		/// 表示スケールが変わったときに呼ばれるメソッド
		/// </summary>
		private void ScaleChanged(object sender, EventArgs e) {
			if (binding) {
				return;
			}
			// With no chart there is no image to size.
			if (selectedSequence == null) {
				return;
			}
			// Index 0 means fit to window. The percent is the smaller of panel width over image
			// width and panel height over image height, truncated. For example, a 460x332 panel
			// and a 920x2000 image give 0.5 and 0.166, so 16.
			userPreference.FitScale = inputScale.SelectedIndex == 0;
			if (userPreference.FitScale) {
				if (pboxStepImage.Image == null) {
					return;
				}
				float vScale = (float)pnlScroll.Width / selectedSequence.OriginalImage.Width;
				float hScale = (float)pnlScroll.Height / selectedSequence.OriginalImage.Height;
				userPreference.ScalePercent = (int)(Math.Min(vScale, hScale) * 100);
				binding = true;
				try {
					// Changing the item raises TextChanged, so binding keeps this method from
					// running again.
					inputScale.Items[0] = "全体表示:" + userPreference.ScalePercent.ToString();
				} finally {
					binding = false;
				}
			} else {
				inputScale.Items[0] = "全体表示";
				bool invalid = false;
				// A typed value must be a whole number from 25 to 200; anything else falls back to
				// 100 and turns the box yellow.
				if (!int.TryParse(inputScale.Text, out userPreference.ScalePercent) || userPreference.ScalePercent < 25 || userPreference.ScalePercent > 200) {
					userPreference.ScalePercent = 100;
					invalid = true;
				}
				inputScale.BackColor = invalid ? Color.Yellow : System.Drawing.SystemColors.Window;
			}
			// A new Scaler is built from the new percent before the scaled image is made.
			scaler = new Scaler(userPreference.Scale);
			// False means the scaled image could not be made at this size; the user is told to
			// lower scale, measures per column or speed.
			if (selectedSequence.makeScaledImage(scaler)) {
				if (selectedSequence.ScaledImage != null) {
					pboxStepImage.Size = selectedSequence.ScaledImage.Size;
					pboxStepImage.Image = selectedSequence.ScaledImage;
				}
			} else {
				MessageBox.Show("現在の設定では画像が長すぎて描画できません。"
					+ Environment.NewLine + "スケール、折り返し小節数、Speedを調節して再度試してください。");
			}
			
			// Markers are placed again because their positions depend on the scale.
			if (pboxPointA.Visible) {
				abSetA(beatA);
			}
			if (pboxPointB.Visible) {
				abSetB(beatB);
			}
		}

		/// <summary>
		/// 小節折り返しが変わったときに呼ばれるメソッド
		/// </summary>
		private void MeasurePerColumnChanged(Object sender, EventArgs e) {
			// The typed text is read: under Mono, reading Value while the user types writes the text back.
			decimal value;
			// Unparsable text is ignored. Parsed values are clamped to the control's 0 to 9999
			// range; 0 means no wrapping into columns.
			if (decimal.TryParse(inputMeasurePerColumn.Text, out value)) {
				userPreference.MeasurePerColumn = decimal.ToInt32(Math.Min(Math.Max(value, inputMeasurePerColumn.Minimum), inputMeasurePerColumn.Maximum));
				ImagePropertyChanged(sender, e);
			}
		}

		/// <summary>
		/// フリーズ末尾透明度が変わったときに呼ばれるメソッド
		/// </summary>
		private void TailAlphaChanged(Object sender, EventArgs e) {
			// The raw slider value is stored; drawImage reads it as TailAlphaRaw and TailAlpha0To1
			// when drawing freeze tails.
			userPreference.TailAlphaRaw = inputTailAlpha.Value;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプションSpeedが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_SpeedChanged(object sender, EventArgs e) {
			bool invalid = false;
			// A plain number is a speed multiplier, and "C" plus a number is a constant speed. For
			// example, "1.5" gives 1.5 with constant off, and "C400" gives 400 with constant on.
			// Anything else falls back to 1 and turns the box yellow.
			if (float.TryParse(inputPlayOption_Speed.Text, out userPreference.PlayOption_Speed)) {
				userPreference.PlayOption_SpeedConstant = false;
			} else {
				userPreference.PlayOption_SpeedConstant
					= inputPlayOption_Speed.Text.StartsWith("C")
						? float.TryParse(inputPlayOption_Speed.Text.Substring(1), out userPreference.PlayOption_Speed)
						: false;
				if (!userPreference.PlayOption_SpeedConstant) {
					userPreference.PlayOption_Speed = 1f;
					invalid = true;
				}
			}
			inputPlayOption_Speed.BackColor = invalid ? Color.Yellow : System.Drawing.SystemColors.Window;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプション反転が変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_TurnChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			if (binding) {
				return;
			}
			// TurnMap is cleared so drawImage builds a map for the new turn.
			userPreference.PlayOption_Turn = (PlayOption_Turn)inputPlayOption_Turn.SelectedValue;
			inputPlayOption_Turn.BackColor = userPreference.PlayOption_Turn == PlayOption_Turn.Off
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			userPreference.TurnMap = null;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプションスクロールが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_ScrollChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Scroll = (PlayOption_Scroll)inputPlayOption_Scroll.SelectedValue;
			inputPlayOption_Scroll.BackColor = userPreference.PlayOption_Scroll == PlayOption_Scroll.Normal
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			// Reverse scrolling flips arrow images before their borders are measured, so the
			// cached borders no longer fit.
			bottomBorderList.Clear();
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプション矢印形状が変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_ArrowChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Arrow = (PlayOption_Arrow)inputPlayOption_Arrow.SelectedValue;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプションCutが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_CutChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Cut = (PlayOption_Cut)inputPlayOption_Cut.SelectedValue;
			inputPlayOption_Cut.BackColor = userPreference.PlayOption_Cut == PlayOption_Cut.Off
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプションフリーズが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_FreezeChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Freeze = (PlayOption_Freeze)inputPlayOption_Freeze.SelectedValue;
			inputPlayOption_Freeze.BackColor = userPreference.PlayOption_Freeze == PlayOption_Freeze.On
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// フリーズ単色チェックが変わったときに呼ばれるメソッド
		/// </summary>
		private void inputFreezeMono_CheckedChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.FreezeColoring = !inputFreezeMono.Checked;
			ImagePropertyChanged(sender, e);
		}
		
		/// <summary>
		/// 再生オプションジャンプが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_JumpChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Jump = (PlayOption_Jump)inputPlayOption_Jump.SelectedValue;
			inputPlayOption_Jump.BackColor = userPreference.PlayOption_Jump == PlayOption_Jump.On
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 再生オプションマインが変わったときに呼ばれるメソッド
		/// </summary>
		private void PlayOption_MineChanged(object sender, EventArgs e) {
			if (userPreference == null) {
				// フォームロード時のSelectedValue代入に反応するため、その対策
				return;
			}
			userPreference.PlayOption_Mine = (PlayOption_Mine)inputPlayOption_Mine.SelectedValue;
			inputPlayOption_Mine.BackColor = userPreference.PlayOption_Mine == PlayOption_Mine.On
				? System.Drawing.SystemColors.Window
				: Color.LightGreen;
			ImagePropertyChanged(sender, e);
		}

		private void inputDispBpmChange_CheckedChanged(Object sender, EventArgs e) {
			if (userPreference == null) {
				return;
			}
			userPreference.DispBpmChange = inputDispBpmChange.Checked;
			ImagePropertyChanged(sender, e);
		}

		private void inputDispStop_CheckedChanged(Object sender, EventArgs e) {
			if (userPreference == null) {
				return;
			}
			userPreference.DispStop = inputDispStop.Checked;
			ImagePropertyChanged(sender, e);
		}
		
		private void inputDispMeasureLine_CheckedChanged(Object sender, EventArgs e) {
			if (userPreference == null) {
				return;
			}
			userPreference.DispMeasureLine = inputDispMeasureLine.Checked;
			ImagePropertyChanged(sender, e);
		}

		/// <summary>
		/// 表示オプションが変わったときに、画像を破棄して再描画するメソッド
		/// </summary>
		private void ImagePropertyChanged(object sender, EventArgs e) {
			// Cached chart images are cleared first because drawImage reuses an existing
			// OriginalImage and would keep the old options.
			if (songData != null) {
				songData.ClearImage();
			}
			SequenceChanged(sender, e);
		}

		/// <summary>
		/// 画像クリック（ドラッグ開始）
		/// </summary>
		private void pboxStepImage_MouseDown(Object sender, MouseEventArgs e) {
			// Moves focus to the panel so mouse-wheel and key scrolling act on the chart.
			pnlScroll.Focus();
			if (e.Button == MouseButtons.Left) {
				pboxStepImage.Cursor = gripCursor;
				// Screen coordinates are used because the picture box moves as the panel scrolls;
				// its own coordinates would shift under the cursor during the drag.
				dragStartPoint = pboxStepImage.PointToScreen(e.Location);
				horizontalScrollValue = pnlScroll.HorizontalScroll.Value;
				verticalScrollValue = pnlScroll.VerticalScroll.Value;
			}
		}
		/// <summary>
		/// 画像クリック（ドラッグ終了）
		/// </summary>
		private void pboxStepImage_MouseUp(Object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				pboxStepImage.Cursor = handCursor;
			}
		}
		/// <summary>
		/// 画像クリック（ドラッグ中）
		/// </summary>
		private void pboxStepImage_MouseMove(Object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				Point dragPoint = pboxStepImage.PointToScreen(e.Location);
				// The new scroll position is the one at drag start minus the mouse movement, so
				// the image follows the cursor.
				Point newPoint = new Point(
					horizontalScrollValue + dragStartPoint.X - dragPoint.X,
					verticalScrollValue + dragStartPoint.Y - dragPoint.Y);
				if (newPoint.X < 0) {
					newPoint.X = 0;
				}
				// The largest value a scroll bar can reach is Maximum − LargeChange + 1; for
				// example, Maximum 1000 and LargeChange 300 give 701.
				if (newPoint.X > pnlScroll.HorizontalScroll.Maximum - pnlScroll.HorizontalScroll.LargeChange + 1) {
					newPoint.X = Math.Max(0, pnlScroll.HorizontalScroll.Maximum - pnlScroll.HorizontalScroll.LargeChange + 1);
				}
				if (newPoint.Y < 0) {
					newPoint.Y = 0;
				}
				if (newPoint.Y > pnlScroll.VerticalScroll.Maximum - pnlScroll.VerticalScroll.LargeChange + 1) {
					newPoint.Y = Math.Max(0, pnlScroll.VerticalScroll.Maximum - pnlScroll.VerticalScroll.LargeChange + 1);
				}
				pnlScroll.HorizontalScroll.Value = newPoint.X;
				pnlScroll.VerticalScroll.Value = newPoint.Y;
			}
		}

		/// <summary>
		/// [ファイルを開く]からファイルを指定したときの処理
		/// </summary>
		private void menuOpen_Click(object sender, EventArgs e) {
			openFileDialog.Filter = "StepMania譜面ファイル (*.sm)|*.sm|StepMania譜面ファイル (*.dwi)|*.dwi|すべてのファイル (*.*)|*.*";
			// [ファイルを開く]を最初に選んだときは、マイ ドキュメントが初期フォルダになる。
			if(!String.IsNullOrEmpty(userPreference.LastLoadFolderPath)){
				openFileDialog.InitialDirectory = userPreference.LastLoadFolderPath;
			}
			// The "[Folder]" name with CheckFileExists off lets the user accept a folder. A name
			// that is not an existing file loads its directory, filtered by the chosen file type;
			// the all-files entry leaves the pattern empty, which loads both .sm and .dwi.
			openFileDialog.FileName = "[Folder]";
			openFileDialog.CheckFileExists = false;
			if (openFileDialog.ShowDialog() == DialogResult.OK) {
				if(File.Exists(openFileDialog.FileName)){
					acceptFiles(openFileDialog.FileNames, string.Empty);
				} else {
					string ext = string.Empty;
					switch (openFileDialog.FilterIndex) {
						case 1:
							ext = "*.sm";
							break;
						case 2:
							ext = "*.dwi";
							break;
					}
					acceptFiles(new string[] { Path.GetDirectoryName(openFileDialog.FileName) }, ext);
				}
				userPreference.LastLoadFolderPath = Path.GetDirectoryName(openFileDialog.FileName);
			}
		}
		
		/// <summary>
		/// [画像を保存]からファイル名を指定したときの処理
		/// </summary>
		private void menuSave_Click(Object sender, System.EventArgs e) {
			if (pboxStepImage.Image == null) {
				return;
			}
			saveFileDialog.Filter = "PNG形式 (*.png)|*.png|JPEG形式 (*.jpg)|*.jpg|ビットマップ形式 (*.bmp)|*.bmp|GIF形式 (*.gif)|*.gif";
			if (!String.IsNullOrEmpty(userPreference.LastSaveFolderPath)) {
				saveFileDialog.InitialDirectory = userPreference.LastSaveFolderPath;
			}
			// The default name is the song title plus the chart's file string; the format is
			// picked from the extension actually typed.
			saveFileDialog.FileName = songData.TitleString
				+ " "
				+ ((SequenceType)inputSequenceSelector.SelectedValue).GetFileString();
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				string fileExtention = Path.GetExtension(saveFileDialog.FileName);
				pboxStepImage.Image.Save(saveFileDialog.FileName, Util.GetFormatByFileExtention(fileExtention));
				userPreference.LastSaveFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
			}
		}

		private void menuSaveAllSequence_Click(Object sender, System.EventArgs e) {
			if (pboxStepImage.Image == null) {
				return;
			}
			saveFileDialog.Filter = "PNG形式 (*.png)|*.png|JPEG形式 (*.jpg)|*.jpg|ビットマップ形式 (*.bmp)|*.bmp|GIF形式 (*.gif)|*.gif";
			if (!String.IsNullOrEmpty(userPreference.LastSaveFolderPath)) {
				saveFileDialog.InitialDirectory = userPreference.LastSaveFolderPath;
			}
			saveFileDialog.FileName = songData.TitleString;
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
				string basePath = saveFileDialog.FileName;
				string fileExtention = Path.GetExtension(basePath);
				string dir = Path.GetDirectoryName(basePath);
				string bodyBase = Path.GetFileNameWithoutExtension(basePath);

				// 上書き確認
				bool alreadyExist = false;
				// One prompt covers every file about to be written: if any target exists, the user
				// confirms once for all.
				foreach (SequenceType st in songData.SequenceList) {
					string s = dir + Path.DirectorySeparatorChar + bodyBase + " " + st.GetFileString() + fileExtention;
					if (File.Exists(s)) {
						alreadyExist = true;
						break;
					}
				}
				if (alreadyExist) {
					if (MessageBox.Show("保存しようとしているファイルが既に存在しています。置き換えますか？", string.Empty, MessageBoxButtons.YesNo) == DialogResult.No) {
						return;
					}
				}

				// 各シーケンス保存
				foreach (SequenceType st in songData.SequenceList) {
					// Charts not yet drawn are rendered with makeOnly, which leaves the displayed
					// image and scale alone.
					if (st.OriginalImage == null) {
						drawImage(st, true);
					}
					if (st.ScaledImage == null) {
						// The first chart that cannot be scaled stops the loop; files already
						// written stay.
						if (!st.makeScaledImage(scaler)) {
							MessageBox.Show("現在の設定では長すぎて保存できない画像があります。"
								+ Environment.NewLine + "スケール、折り返し小節数、Speedを調節して再度試してください。");
							return;
						}
					}
					string fileName = dir + Path.DirectorySeparatorChar + bodyBase + " " + st.GetFileString() + fileExtention;
					st.ScaledImage.Save(fileName, Util.GetFormatByFileExtention(fileExtention));
				}
				userPreference.LastSaveFolderPath = Path.GetDirectoryName(saveFileDialog.FileName);
			}
		}

		/// <summary>
		/// 設定画面
		/// </summary>
		private void menuConfig_Click(Object sender, System.EventArgs e) {
			using (FormOption frmOption = new FormOption(OptionApplied)) {
				frmOption.ShowDialog();
			}
		}
		/// <summary>
		/// 設定画面から出た後に呼ばれるメソッド
		/// </summary>
		private void OptionApplied() {
			// Existing pens and brushes get new colours in place, so their widths are kept.
			foreach (PenType pt in Enum.GetValues(typeof(PenType))) {
				pen[pt].Color = Color.FromArgb(userPreference.PenColor[pt]);
			}
			foreach (BrushType bt in Enum.GetValues(typeof(BrushType))) {
				brush[bt].Color = Color.FromArgb(userPreference.BrushColor[bt]);
			}
			brush[BrushType.JudgeBelt].Color = Color.FromArgb(
				userPreference.JudgeBeltAlphaMax0To255,
				brush[BrushType.JudgeBelt].Color);
			// 矢印画像のキャッシュを破棄。
			arrow.Clear();
			ImagePropertyChanged(null, null);
		}

		private void acceptFiles(string[] fileOrDirectories, string fileType) {
			List<string> fileList = new List<string>();
			// ファイルにする
			foreach (string fileOrDirectory in fileOrDirectories) {
				// Folders are searched recursively. With no pattern, .sm and .dwi files are both
				// collected and a .dwi beside a .sm of the same name is dropped; paths that are
				// not folders are taken as they are.
				if (Directory.Exists(fileOrDirectory)) {
					if (string.IsNullOrEmpty(fileType)) {
						List<string> smFileList = new List<string>();
						List<string> dwiFileList = new List<string>();
						smFileList.AddRange(Directory.GetFiles(fileOrDirectory, "*.sm", SearchOption.AllDirectories));
						dwiFileList.AddRange(Directory.GetFiles(fileOrDirectory, "*.dwi", SearchOption.AllDirectories));
						// smとdwiが同時にあるとき片方は除外する（今はdwiを除外）
						foreach(string smFile in smFileList){
							string dwiFile = Path.ChangeExtension(smFile, "dwi");
							if(dwiFileList.Contains(dwiFile)){
								dwiFileList.Remove(dwiFile);
							}
						}
						fileList.AddRange(smFileList);
						fileList.AddRange(dwiFileList);
						fileList.Sort();
					} else {
						fileList.AddRange(Directory.GetFiles(fileOrDirectory, fileType, SearchOption.AllDirectories));
					}
				} else {
					fileList.Add(fileOrDirectory);
				}
			}
			fileList.Sort();
			
			// The shared leading path is removed for display; FileChanged adds it back to rebuild
			// the full path.
			commonPath = Util.GetCommonPath(fileList);
			inputFileSelector.Items.Clear();
			{
				int maxWidth = inputFileSelector.Width;
				// Selects the file loaded last if it is in the list, otherwise the first; the
				// value stays -1 only for an empty list.
				int minusOneOrZero = -1;
				foreach (string filePath in fileList) {
					string s = filePath.Substring(commonPath.Length);
					int width = TextRenderer.MeasureText(s, inputFileSelector.Font).Width;
					if (maxWidth < width) {
						maxWidth = width;
					}
					inputFileSelector.Items.Add(s);
					if (filePath == userPreference.LastLoadFilePath) {
						minusOneOrZero = inputFileSelector.Items.Count - 1;
					} else if (minusOneOrZero == -1) {
						minusOneOrZero = 0;
					}
				}
				// The drop-down may be as tall as the screen's working area and as wide as the
				// longest name, but no wider than the screen.
				inputFileSelector.DropDownHeight = Screen.GetWorkingArea(toolBar).Height;
				inputFileSelector.DropDownWidth = Math.Min(maxWidth, Screen.GetWorkingArea(toolBar).Width);
				// Items were cleared, so this changes the index and raises FileChanged, which
				// loads the file.
				inputFileSelector.SelectedIndex = minusOneOrZero;
			}
		}
		
		/// <summary>
		/// ファイルがドロップされたときの処理
		/// </summary>
		private void FormMain_DragDrop(object sender, DragEventArgs e) {
			string[] fileOrDirectories = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			acceptFiles(fileOrDirectories, null);
		}
		
		/// <summary>
		/// ドラッグしてきたファイルを受け取る
		/// </summary>
		private void FormMain_DragEnter(object sender, DragEventArgs e) {
			// Only file drops are accepted; the drop handler treats each entry as a file or
			// folder.
			e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop)) ? DragDropEffects.All : DragDropEffects.None;
		}

		private string commonPath;
		
		/// <summary>
		/// StepMania譜面ファイルを読む
		/// </summary>
		private void readFile(String filePath) {
			// Saved so acceptFiles can select this file again next time.
			userPreference.LastLoadFilePath = filePath;

			songData = new SongData(filePath);
			if (formPlayOption != null && !formPlayOption.IsDisposed) {
				// An open play settings window is updated with the new song's offset.
				formPlayOption.inputSongOffset.Text = songData.Offset.ToString();
			}

			// The list shows each chart's selector string, and SelectedValue returns the
			// SequenceType itself.
			inputSequenceSelector.DisplayMember = "Key";
			inputSequenceSelector.ValueMember = "Value";
			List<KeyValuePair<String, SequenceType>> seqList = new List<KeyValuePair<String, SequenceType>>(songData.SequenceList.Count);
			foreach (SequenceType s in songData.SequenceList) {
				seqList.Add(new KeyValuePair<string, SequenceType>(s.GetSelectorString(), s));
			}
			seqList.Sort(new Comparison<KeyValuePair<string, SequenceType>>(Util.SortSequence));

			// binding stops the DataSource and index changes from running SequenceChanged;
			// FileChanged calls it once afterwards through ImagePropertyChanged.
			binding = true;
			inputSequenceSelector.DataSource = seqList;

			int selectedIndex = seqList.Count > 0 ? 0 : -1;
			for (int i = 0; i < inputSequenceSelector.Items.Count; i++) {
				KeyValuePair<string, SequenceType> item = ((KeyValuePair<string, SequenceType>)inputSequenceSelector.Items[i]);
				// Picks the first chart whose mapped style and difficulty match the last choice,
				// ignoring case; otherwise the first chart.
				if (item.Value.MappedStyle.ToLower() == userPreference.LastSequeceStyle.ToLower()
					&& item.Value.MappedDifficulty.ToLower() == userPreference.LastSequnceDifficulty.ToLower()) {
					selectedIndex = i;
					break;
				}
			}
			inputSequenceSelector.SelectedIndex = selectedIndex;
			binding = false;
			
			// The play state is remembered, the threads are paused, and Play is unchecked, which
			// stops or pauses the old player before the new file is set.
			PlayState ps = player.State;
			playThreadStateOrder = ThreadStateOrder.Pause;
			setInputPlayChecked(false);

			// 音楽ファイルの指定
			string musicPath = songData.MusicPath;
			// A relative music path is taken from the chart file's folder.
			audioPlayer.FilePath = (
				Path.IsPathRooted(musicPath)
				? string.Empty
				: Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar)
				+ musicPath;
			inputSoundSwitch.Text = audioPlayer.CanPlay ? "♪" : "×";
			player = audioPlayer.CanPlay ? (IAudioPlayer)audioPlayer : silentPlayer;	// 再生できなければ無音プレーヤーを選ぶ
			// Applies the volume and tempo to whichever player was just chosen, then moves to the
			// start.
			soundPropertyChanged();
			rewind();

			// 再生を開始する
			playThreadStateOrder = ThreadStateOrder.Start;
			// The threads are created only once; later loads only switch playThreadStateOrder.
			if (playThread == null) {
				playThread = new Thread(playThreadMain);
				playThread.Start();
				tickThread = new Thread(tickThreadMain);
				tickThread.Start();
			}

			// 再生ボタンの状態を復元
			if (ps == PlayState.Playing) {
				setInputPlayChecked(true);
			}
			
			string subject = songData.TitleString;
			if (subject.Length > 0) {
				subject += " - ";
			}
			this.Text = subject + "StepViewer";
		}
		
		/// <summary>
		/// SequenceType情報をもとに譜面を画像描画する
		/// </summary>
		/// <param name="st"></param>
		private void drawImage(SequenceType st, bool makeOnly) {
			// With no chart, the image is emptied if no song is loaded, or the error image fills
			// the panel if the song has no usable chart.
			if (st == null) {
				if (songData == null) {
					pboxStepImage.Size = System.Drawing.Size.Empty;
					pboxStepImage.Image = null;
				} else {
					pboxStepImage.Size = pnlScroll.Size;
					pboxStepImage.Image = pboxStepImage.ErrorImage;
				}
				return;
			}
			// An image already drawn is reused; only its scaled copy is refreshed.
			if (st.OriginalImage != null) {
				if (!makeOnly) {
					ScaleChanged(null, null);
				}
				return;
			}
			// A map is kept only for charts of the style it was made for (a shuffle stays across them).
			if (userPreference.TurnMap == null || turnMapStyle != st.Style) {
				// TurnMap maps a note's original lane to the lane it is drawn in, indexed by
				// command.LocationX below.
				userPreference.TurnMap = Util.GetTurnMap(st, userPreference.PlayOption_Turn);
				turnMapStyle = st.Style;
			}

			StringBuilder sb = new StringBuilder();
			sb.Append(songData.TitleString);
			sb.Append(" / ");
			sb.AppendLine(songData.Artist);
			string bpmStr = songData.DisplayBPM;
			float minBPM = float.NaN;
			float maxBPM = float.NaN;
			// Without a DisplayBPM the range comes from the speed entries. Here minBPM takes the
			// highest value and maxBPM the lowest, so maxBPM is printed first.
			if (bpmStr == String.Empty) {
				// dwiファイルなどBPM情報がないもの
				foreach (SpeedEntry se in songData.SpeedEntries) {
					if (se.BpmValue > minBPM || float.IsNaN(minBPM)) {
						minBPM = se.BpmValue;
					}
					if (se.BpmValue < maxBPM || float.IsNaN(maxBPM)) {
						maxBPM = se.BpmValue;
					}
				}
			} else {
				string[] bpms = bpmStr.Split(':');
				if (bpms.Length == 1) {
					if (float.TryParse(bpms[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out maxBPM)) {
						minBPM = maxBPM;
					} else {
						maxBPM = float.NaN;
					}
				}
				// For "a:b", maxBPM and minBPM are swapped when needed so maxBPM holds the lower
				// value. For example, "300:150" is shown as "150-300".
				if (bpms.Length == 2) {
					if (!float.TryParse(bpms[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out maxBPM)) {
						maxBPM = float.NaN;
					}
					if (!float.TryParse(bpms[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out minBPM)) {
						minBPM = float.NaN;
					}
					if (maxBPM > minBPM) {
						// 両方ある時、少ない方が大きいときは逆にする（謎だが）
						float c = maxBPM;
						maxBPM = minBPM;
						minBPM = c;
					}
				}
			}
			// When either bound is NaN the comparison fails and the original text is kept; an
			// empty text adds no BPM part.
			if (maxBPM <= minBPM) {
				bpmStr = maxBPM.ToString() + (minBPM == maxBPM ? string.Empty : "-" + minBPM.ToString());
			}
			if (bpmStr != string.Empty) {
				sb.Append("BPM " + bpmStr + " | ");
			}
			sb.Append(st.GetHeaderString());
			
			PointF p;
			int x1, y1;
			List<DrawCommand> commandList;
			DrawCommand rc;
			List<DrawCommand> sameTimes;
			Bitmap bmp;
			PointF srcPoint, destPoint;
			Rectangle destRectangle;
			int[] borders;
			int arrowBorder;
			double ctBegin, ctEnd;
			int commandColumn1, commandColumn2;
			PointF rcPoint;
			bool isLastInColumn, isFirstInColumn;
			float rcpX;
			int nbModIndex;
			PenType pt;
			int min;
			ColorMatrix cm;
			ImageAttributes ia;
			
			// 文字列計測
			#region 文字列計測
			string s = sb.ToString();
			Size title = TextRenderer.MeasureText(s, userPreference.TextFont);
			s = userPreference.GetHeaderString()
				+ Environment.NewLine
				+ new SequenceType.StepCountInfo(1).GetHeaderString();
			Size bottomsize = TextRenderer.MeasureText(s, userPreference.TextFont);
			#endregion
			
			// The chart area starts below the header text, with a 10-pixel margin above and below
			// that text.
			int top = 10 + title.Height + 10;
			
			// 表示領域計算
			#region 表示領域計算
			int columnCyclePerMeasure = userPreference.MeasurePerColumn == 0
				? int.MaxValue
				: (int)(userPreference.MeasurePerColumn * 4
					/ (userPreference.PlayOption_SpeedConstant ? 1f : userPreference.PlayOption_Speed));
			double cur = 0d;
			// The same locker guards this list in pointToBeat.
			lock (songData.VirtualBeatOfColumnsLocker) {
				songData.VirtualBeatOfColumns.Clear();
				songData.VirtualBeatOfColumns.Add(cur);
				double b = 0d;
				// Measure boundaries are walked in order. When a column would grow past the limit,
				// it is cut at the previous boundary and i-- checks the same measure again against
				// the new column. If one measure alone is too long, the cut falls after it. For
				// example, with a limit of 16, boundary 20 cuts at 16.
				for (int i = 0; i < st.MeasureCount + 1; i++) {
					// いちいち計算して確認
					double j = beatToVirtualBeat(i * 4d, 0d);
					if (Util.RoundTo3rdDecimalPlaces(j - cur) > columnCyclePerMeasure) {
						if (b == cur) {
							cur = j;
							songData.VirtualBeatOfColumns.Add(cur);
						} else {
							cur = b;
							songData.VirtualBeatOfColumns.Add(cur);
							i--;
							continue;
						}
					}
					b = j;
				}
			}
			
			Size need = new Size();
			// 表示領域座標
			
			Rectangle region = new Rectangle();
			region.X = 0;
			region.Y = top;
			// Each column is a 30-pixel margin plus 16 pixels per panel.
			region.Width = (30 + 16 * st.PanelCount) * songData.VirtualBeatOfColumns.Count;
			
			// The image height comes from the tallest column. Each column's length is its start
			// subtracted from the next column's start, or from the chart end for the last column.
			double height = beatToVirtualBeat(st.MeasureCount * 4d, 0d);
			double maxDiff = 0d;
			int maxIndex = songData.VirtualBeatOfColumns.Count - 1;
			for (int i = maxIndex; i >= 0; i--) {
				double diff = height - songData.VirtualBeatOfColumns[i];
				if (maxDiff < diff) {
					maxIndex = i;
					maxDiff = diff;
				}
				height = songData.VirtualBeatOfColumns[i];
			}
			region.Height = (int)(maxDiff * userPreference.BeatHeight);
			st.SequenceRegion = region;
			
			need.Height = region.Bottom;
			// 16 pixels, the footer text and a 10-pixel margin go below the chart; 30 pixels go on
			// the right; and the width is never less than the title width plus 60.
			need.Height += 16 + bottomsize.Height + 10;
			need.Width = region.Right;
			need.Width += 30;
			int minWidth = 60 + title.Width;
			if (minWidth > need.Width) {
				need.Width = minWidth;
			}
			
			// 0x7FFF (32767) pixels is the size limit checked here. The method returns without
			// setting OriginalImage, so the chart is drawn again next time.
			if (need.Height > 0x7FFF || need.Width > 0x7FFF) {
				if (!makeOnly) {
					pboxStepImage.Image = null;
					pboxStepImage.Size = System.Drawing.Size.Empty;
				}
				MessageBox.Show("現在の設定では画像が長すぎて描画できません。"
					+ Environment.NewLine + "折り返し小節数やSpeedを調節して再度試してください。");
				return;
			}
			#endregion

			Bitmap canvas = new Bitmap(need.Width, need.Height);
			st.OriginalImage = canvas;   // BMP作成
			if (!makeOnly) {
				ScaleChanged(null, null);
			}

			SequenceType.StepCountInfo stci = new SequenceType.StepCountInfo(st.PlaySideCount);
			using (Graphics g = Graphics.FromImage(canvas)) {
				g.Clear(Color.FromArgb(userPreference.BrushColor[BrushType.Canvas]));
				g.DrawString(sb.ToString(), userPreference.TextFont, brush[BrushType.HeaderText], 30, 10);

				#region 各小節描画
				int left = 30;
				int right = left + 16 * st.PanelCount;
				int top2 = top;
				int bottom = canvas.Height - (16 + bottomsize.Height + 10);
				// Right-aligned text for measure numbers, BPM values and stop times, which sit in
				// the 30-pixel margin left of each column.
				StringFormat sf = new StringFormat() {
					Alignment = StringAlignment.Far,
				};
				// Every rectangle and y value goes through adj.Adjust, relative to the chart
				// region.
				ScrollAdjuster adj = new ScrollAdjuster();
				adj.BaseRectangle = st.SequenceRegion;
				for (int i = 1; i <= st.MeasureCount; i++) {
					// 縞模様おき
					p = beatToPoint((i - 1) * 4d, 0d, st);
					PointF bottomPoint = beatToPoint(i * 4d, 0d, true, 1d, st);
					left = (int)p.X;
					right = left + 16 * st.PanelCount;
					top2 = (int)p.Y;
					for (int j = 1; j <= 4; j++) {
						PointF p1 = beatToPoint((i - 1) * 4d + j - 1, 0d, st);
						PointF p2 = beatToPoint((i - 1) * 4d + j, 0d, true, 1d, st);
						// The +0.9 rounds right and bottom edges up, so neighbouring beat stripes
						// leave no gap.
						Rectangle r = Rectangle.FromLTRB((int)p1.X, (int)p1.Y, (int)(p1.X + 16 * st.PanelCount + 0.9f), (int)(p2.Y + 0.9f));
						g.FillRectangle(
							brush[j % 2 == 0 ? BrushType.EvenBeat : BrushType.OddBeat],
							adj.Adjust(r)
						);
					}

					// 小節線
					int height1 = (int)bottomPoint.Y - top2;
					if (userPreference.DispMeasureLine) {
						g.DrawRectangle(
							pen[PenType.Measure],
							adj.Adjust(Rectangle.FromLTRB(left - 1, top2, right, top2 + height1)));
					} else {
						// Without full measure boxes, a top edge is drawn for the first measure
						// and wherever a measure starts a new column, a bottom edge for the last
						// measure and where the next measure moves on, and both sides always.
						if (i == 1 || beatToPoint((i - 1) * 4d, 0d, true, 1d, st) != p) {
							g.DrawLine(pen[PenType.Measure], left - 1, adj.Adjust(top2), right, adj.Adjust(top2));
						}
						if (i == st.MeasureCount || beatToPoint(i * 4d, 0d, st) != bottomPoint) {
							g.DrawLine(pen[PenType.Measure], left - 1, adj.Adjust(top2 + height1), right, adj.Adjust(top2 + height1));
						}
						g.DrawLine(pen[PenType.Measure], left - 1, adj.Adjust(top2), left - 1, adj.Adjust(top2 + height1));
						g.DrawLine(pen[PenType.Measure], right, adj.Adjust(top2), right, adj.Adjust(top2 + height1));
					}
					// Couple charts get a centre line between the two players' panels.
					if (st.Style == "couple") {
						g.DrawLine(pen[PenType.Measure], (left + right) / 2, adj.Adjust(top2), (left + right) / 2, adj.Adjust(top2 + height1));
					}
					g.DrawString(
						i.ToString(),
						userPreference.TextFont,
						brush[BrushType.MeasureText],
						adj.Adjust(Rectangle.FromLTRB(left - 30, top2, left, top2 + userPreference.TextFont.Height)),
						sf);
				}
				#endregion

				// BPM・STOP
				#region 描画 - BPM・STOP
				foreach (SpeedEntry se in songData.SpeedEntries) {
					// A BPM change is drawn as a line across the panels with its value on the
					// left. A stop is a box as tall as its duration in constant-speed mode,
					// otherwise 16 pixels, with its seconds centred beside it.
					p = beatToPoint(se.Beat, st);
					x1 = (int)p.X;
					y1 = (int)p.Y;
					if (se.IsBpm && userPreference.DispBpmChange) {
						g.DrawLine(pen[PenType.Bpm], x1, adj.Adjust(y1), x1 + 16 * st.PanelCount, adj.Adjust(y1));
						g.DrawString(se.BpmValue.ToString(), userPreference.TextFont, brush[BrushType.BpmText], adj.Adjust(Rectangle.FromLTRB(x1 - 30, y1 - userPreference.TextFont.Height, x1, y1)), sf);
					} else if (!se.IsBpm && userPreference.DispStop) {
						int height2 = userPreference.PlayOption_SpeedConstant
							? (int)beatToPoint(se.Beat, se.StopValue, false, 0d, st).Y - y1
							: 16;
						
						g.FillRectangle(brush[BrushType.Stop], adj.Adjust(new Rectangle(x1, y1, 16 * st.PanelCount, height2)));
						g.DrawRectangle(pen[PenType.Stop], adj.Adjust(new Rectangle(x1, y1, 16 * st.PanelCount, height2)));
						y1 += (16 - userPreference.TextFont.Height) / 2;
						g.DrawString(se.StopValue.ToString() + "s", userPreference.TextFont, brush[BrushType.StopText], adj.Adjust(Rectangle.FromLTRB(x1 - 30, y1, x1, y1 + userPreference.TextFont.Height)), sf);
					}
				}
				#endregion
	
				// 再生オプションに沿って、処理した場合の理想的な座標を作る
				#region ステップ処理
				commandList = new List<DrawCommand>();
				// Each chart note is copied with its lane and direction changed by the turn map,
				// then filtered by the Cut, Freeze and Mine options.
				foreach (DrawCommand command in st.BaseNotesData) {
					rc = new DrawCommand(
						command,
						userPreference.TurnMap[command.LocationX],
						Util.GetDirection(st, userPreference.TurnMap[command.LocationX])
					);
					// Cutオプション処理
					switch (userPreference.PlayOption_Cut) {
						// On1 keeps notes on whole beats and On2 also keeps half beats. For
						// example, beat 2.5 is dropped by On1 and kept by On2.
						case PlayOption_Cut.On1:
							if ((double)rc.Beat % 1 != 0) {
								continue;
							}
							break;
						case PlayOption_Cut.On2:
							if ((double)rc.Beat * 2 % 1 != 0) {
								continue;
							}
							break;
					}
					// フリーズオプション処理
					switch (userPreference.PlayOption_Freeze) {
						case PlayOption_Freeze.Off:
							if (rc.CommandType == CommandType.Freeze || rc.CommandType == CommandType.Roll) {
								// With freezes off, freeze and roll heads become plain notes and
								// lose their link to the tail.
								rc = new DrawCommand(rc, CommandType.Normal);
								rc.NextCommand = null;
							}
							break;
						case PlayOption_Freeze.Vanish:
							if (rc.CommandType == CommandType.Freeze) {
								continue;
							} else if (rc.CommandType == CommandType.Roll) {
								continue;
							}
							break;
						case PlayOption_Freeze.Only:
							if (rc.CommandType != CommandType.Freeze && rc.CommandType != CommandType.Roll) {
								continue;
							}
							break;
					}
					// マインオプション処理
					switch (userPreference.PlayOption_Mine) {
						case PlayOption_Mine.Off:
							if (rc.CommandType == CommandType.Mine) {
								continue;
							}
							break;
					}
					commandList.Add(rc);
				}
				// The tick thread searches DrawNotesData under this same lock, so it never sees a
				// half-filled list.
				lock (st.DrawNotesData) {
					st.DrawNotesData.Clear();
					foreach (DrawCommand d in commandList) {
						// ジャンプ実装
						if (userPreference.PlayOption_Jump == PlayOption_Jump.Off) {
							if (d.CommandType != CommandType.Mine) {
								if (extractSameTimeCommands(commandList, d).Count > 1) {
									continue;
								}
							}
						}
						st.DrawNotesData.Add(d);
					}
				}
				// Score, combo and beat tables are built from the final note list.
				makeScoreData(st);
				#endregion

				// 描画
				#region 描画 - みにっちゅ
				foreach (DrawCommand drawCommand in st.DrawNotesData) {
					// A plain note that shares its beat with a freeze head takes the freeze
					// colouring, so the chord looks the same.
					sameTimes = extractSameTimeCommands(st.DrawNotesData, drawCommand);
					srcPoint = beatToPoint(drawCommand.Beat, st);
					destPoint = PointF.Empty;
					srcPoint.X += drawCommand.LocationX * 16;
					if (drawCommand.NextCommand != null) {
						destPoint = beatToPoint(drawCommand.NextCommand.Beat, st);
						destPoint.X += drawCommand.NextCommand.LocationX * 16;
					}
					destRectangle = adj.Adjust(Rectangle.Truncate(new RectangleF(srcPoint.X, srcPoint.Y, 16, 16)));
					switch (drawCommand.CommandType) {
						case CommandType.Normal:
							if (getCommandCountOfCommandType(sameTimes, CommandType.Freeze) > 0) {
								// フリーズと同色
								bmp = getArrowImage(new DrawCommand(drawCommand, CommandType.Freeze), userPreference.FreezeColoring);
							} else {
								bmp = getArrowImage(drawCommand, false);
							}
							g.DrawImage(bmp, destRectangle);
							break;
						case CommandType.Mine:
							bmp = getArrowImage(drawCommand, false);
							g.DrawImage(bmp, destRectangle);
							break;
						case CommandType.Freeze:
						case CommandType.Roll:
							if (drawCommand.NextCommand == null) {
								g.DrawImage(AppResource.error, destRectangle);
							} else {
								// The body is drawn column by column from the head's column to the
								// tail's, as one vertical line for each pixel column of the arrow.
								// It starts below the arrow's bottom border in the head's column
								// and at the chart top in later columns. It ends at the column
								// bottom in earlier columns and at the tail in the tail's column.
								borders = getArrowBorder(drawCommand);
								ctBegin = beatToVirtualBeat(drawCommand.Beat, 0d);
								ctEnd = beatToVirtualBeat(drawCommand.NextCommand.Beat, 0d);
								// begin ~ end に存在する列を探す
								commandColumn1 = -1;
								commandColumn2 = -1;
								// Finds the columns holding the head and the tail; a beat beyond
								// the last column start counts as the last column.
								for (int i2 = 0; i2 < songData.VirtualBeatOfColumns.Count - 1; i2++) {
									if (songData.VirtualBeatOfColumns[i2] <= ctBegin && ctBegin < songData.VirtualBeatOfColumns[i2 + 1]) {
										commandColumn1 = i2;
									}
									if (songData.VirtualBeatOfColumns[i2] <= ctEnd && ctEnd < songData.VirtualBeatOfColumns[i2 + 1]) {
										commandColumn2 = i2;
										break;
									}
								}
								if (commandColumn1 == -1) { commandColumn1 = songData.VirtualBeatOfColumns.Count - 1; }
								if (commandColumn2 == -1) { commandColumn2 = songData.VirtualBeatOfColumns.Count - 1; }
								for (int i2 = commandColumn1; i2 <= commandColumn2; i2++) {
									// Gives the x of column i2 and, except for the last column,
									// the y just before the next column starts.
									if (i2 == songData.VirtualBeatOfColumns.Count - 1) {
										rcPoint = beatToPoint(virtualBeatToBeat(songData.VirtualBeatOfColumns[i2]), st);
									} else {
										rcPoint = beatToPoint(virtualBeatToBeat(songData.VirtualBeatOfColumns[i2 + 1]), true, 0.1d, st);
									}
									isLastInColumn = i2 != commandColumn1;
									isFirstInColumn = i2 != commandColumn2;
									rcpX = rcPoint.X + drawCommand.LocationX * 16;
									for (int borderIndex = 0; borderIndex < borders.Length; borderIndex++) {
										if (borders[borderIndex] != -1) {
											// Edge pixel columns, at the image edge or beside an
											// empty column, use the border pen; inner ones use the
											// ground pen.
											if (borderIndex == 0 || borderIndex == borders.Length - 1 || borders[borderIndex - 1] == -1 || borders[borderIndex + 1] == -1) {
												pt = drawCommand.CommandType == CommandType.Freeze ? PenType.FreezeBorder : PenType.RollBorder;
											} else {
												pt = drawCommand.CommandType == CommandType.Freeze ? PenType.FreezeGround : PenType.RollGround;
											}
											arrowBorder = borders[borderIndex];
											g.DrawLine(
												pen[pt],
												rcpX + borderIndex,
												adj.Adjust(isLastInColumn ? top : srcPoint.Y + arrowBorder + 1),
												rcpX + borderIndex,
												isFirstInColumn ? adj.Adjust(rcPoint.Y) : adj.Adjust(destPoint.Y + arrowBorder - 1)
											);
											// In the tail's column each pixel column also gets a
											// short border stroke at the tail. It runs from its
											// own bottom row up to just below the higher of its
											// neighbours' bottom rows, so the outline follows the
											// tail's lower edge.
											if (!isFirstInColumn) {
												nbModIndex = borderIndex;
												min = Math.Min(
													nbModIndex > 0 ? borders[nbModIndex - 1] : Int32.MaxValue,
													nbModIndex < borders.Length - 1 ? borders[nbModIndex + 1] : Int32.MaxValue
												);
												if (min == -1) {
													min = arrowBorder;
												}
												pt = drawCommand.NextCommand.CommandType == CommandType.Freeze ? PenType.FreezeBorder : PenType.RollBorder;
												g.DrawLine(pen[pt], destPoint.X + borderIndex, adj.Adjust(destPoint.Y + arrowBorder),
													destPoint.X + borderIndex + 0.1f, adj.Adjust(destPoint.Y + Math.Min(arrowBorder, min + 1)));
											}
										}
									}
								}
								// The tail arrow is drawn with its alpha scaled by TailAlpha0To1
								// through the colour matrix, or not at all when the raw value is
								// 0.
								if (userPreference.TailAlphaRaw > 0) {
									bmp = getArrowImage(drawCommand.NextCommand, true);
									cm = new ColorMatrix();
									cm.Matrix33 = userPreference.TailAlpha0To1;
									using (ia = new ImageAttributes()) {
										ia.SetColorMatrix(cm);
										g.DrawImage(bmp, adj.Adjust(Rectangle.Truncate(new RectangleF(destPoint.X, destPoint.Y, 16, 16))), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
									}
								}
								// The head is drawn last, over the start of the body.
								bmp = getArrowImage(drawCommand, userPreference.FreezeColoring);
								g.DrawImage(bmp, destRectangle);
							}
							break;
					}
				}
				#endregion

				#region 描画 - ステップカウント
				// ステップカウント描画
				List<double>[] calcList = new List<double>[st.PlaySideCount];
				for (int i = 0; i < st.PlaySideCount; i++) {
					calcList[i] = new List<double>();
				}
				foreach (DrawCommand drawCommand in st.DrawNotesData) {
					int ps = drawCommand.PlaySide;
					if (drawCommand.CommandType == CommandType.Mine) {
						stci.Mines[ps]++;
					} else {
						stci.Notes[ps]++;
						if (drawCommand.CommandType == CommandType.Freeze) {
							stci.Holds[ps]++;
						}
						if (drawCommand.CommandType == CommandType.Roll) {
							stci.Rolls[ps]++;
						}
						if (!calcList[ps].Contains(drawCommand.Beat)) {
							stci.Steps[ps]++;
							sameTimes = extractSameTimeCommands(st.DrawNotesData, drawCommand);
							List<DrawCommand> ha = extractHoldingCommands(st.DrawNotesData, drawCommand);
							if (sameTimes.Count > 1) {
								stci.Jumps[ps]++;
							}
							if (sameTimes.Count + ha.Count > 2) {
								stci.Hands[ps]++;
							}
							calcList[ps].Add(drawCommand.Beat);
						}
					}
				}
				s = userPreference.GetHeaderString() + Environment.NewLine + stci.GetHeaderString();
				g.DrawString(s, userPreference.TextFont, brush[BrushType.HeaderText], 30, bottom + 16);
				
				// The credit area is filled with the canvas colour first, then the text is drawn
				// right-aligned at the right margin.
				string credit = Application.ProductName + " " + Application.ProductVersion + " " + Program.copyright +
					Environment.NewLine + Application.CompanyName;
				Size rgc = TextRenderer.MeasureText(credit, userPreference.TextFont);
				g.FillRectangle(brush[BrushType.Canvas], canvas.Width - (rgc.Width + 30), canvas.Height - (rgc.Height + 10), rgc.Width, rgc.Height);
				g.DrawString(credit, userPreference.TextFont, brush[BrushType.HeaderText], canvas.Width - 30, canvas.Height - (rgc.Height + 10), sf);
				#endregion
			}
		}

		#region スコア、コンボ計算

		/// <summary>
		/// Returns freezes and rolls on the same side that start before the given note and end at
		/// or after its beat.
		/// </summary>
		private List<DrawCommand> extractHoldingCommands(List<DrawCommand> commands, DrawCommand command) {
			return commands.FindAll(delegate(DrawCommand dc) {
				// 軸が違うとダメ
				if (dc.PlaySide == command.PlaySide) {
					// フリーズ・ロールパネル
					if (dc.CommandType == CommandType.Freeze || dc.CommandType == CommandType.Roll) {
						if (dc.NextCommand != null) {
							// 自分より前が始点で、
							// 自分と自分以後で終点
							if (dc.Beat < command.Beat && command.Beat <= dc.NextCommand.Beat) {
								return true;
							}
						}
					}
				}
				return false;
			});
		}

		/// <summary>
		/// 指定したDrawCommandと同じ譜面時間のコマンドを取得する
		/// </summary>
		private static List<DrawCommand> extractSameTimeCommands(List<DrawCommand> commands, DrawCommand command) {
			// The result includes the given command itself, so one note alone gives a count of 1.
			return commands.FindAll(
				delegate(DrawCommand dc) {
					// 軸が違うとダメ
					return dc.PlaySide == command.PlaySide
						// 譜面時間が違うとダメ
						&& dc.Beat == command.Beat
						// マインパネルはダメ
						&& dc.CommandType != CommandType.Mine;
				});
		}

		/// <summary>
		/// 譜面から点数データを生成する
		/// </summary>
		/// <param name="st"></param>
		private void makeScoreData(SequenceType st) {
			// Totals come from BaseNotesData, the chart before options; the events scored come
			// from DrawNotesData. Options that remove notes therefore lower the highest reachable
			// score.
			List<double>[] baseList = new List<double>[st.PlaySideCount];
			List<double>[] stepList = new List<double>[st.PlaySideCount];
			List<double>[] mineList = new List<double>[st.PlaySideCount];
			List<double>[] holdList = new List<double>[st.PlaySideCount];
			int[] totalSteps = new int[st.PlaySideCount];
			lock (st.DrawNotesData) {
				for (int i = 0; i < st.PlaySideCount; i++) {
					baseList[i] = new List<double>();
					stepList[i] = new List<double>();
					mineList[i] = new List<double>();
					holdList[i] = new List<double>();
					// BeatList, ComboData and ScoreData are cleared and refilled under the
					// DrawNotesData lock.
					st.BeatList[i].Clear();
					st.ComboData[i].Clear();
					st.ScoreData[i].Clear();
					st.MaxCombo[i] = 0;
				}
				DrawCommand[] ignore = new DrawCommand[st.PlaySideCount];
				foreach (DrawCommand drawCommand in st.BaseNotesData) {
					int playSide = drawCommand.PlaySide;
					if (drawCommand.CommandType != CommandType.Mine && !stepList[playSide].Contains(drawCommand.Beat)) {
						stepList[playSide].Add(drawCommand.Beat);
					}
					if (drawCommand.CommandType == CommandType.Mine && !mineList[playSide].Contains(drawCommand.Beat)) {
						mineList[playSide].Add(drawCommand.Beat);
					}
					if (drawCommand.NextCommand != null) {
						// The same freeze start and end on one side are counted once as long as
						// they follow each other directly; ignore holds the last one recorded.
						if (ignore[playSide] == null || drawCommand.Beat != ignore[playSide].Beat || drawCommand.NextCommand.Beat != ignore[playSide].NextCommand.Beat) {
							if (!holdList[playSide].Contains(drawCommand.NextCommand.Beat)) {
								holdList[playSide].Add(drawCommand.NextCommand.Beat);
							}
							ignore[playSide] = drawCommand;
						}
					}
				}
				for (int i = 0; i < st.PlaySideCount; i++) {
					// Total events are distinct step beats plus distinct mine beats plus distinct
					// hold-end beats. The maximum combo leaves out hold ends.
					totalSteps[i] = stepList[i].Count + mineList[i].Count + holdList[i].Count;
					st.MaxCombo[i] = stepList[i].Count + mineList[i].Count;
					ignore[i] = null;
					stepList[i].Clear();
					mineList[i].Clear();
					holdList[i].Clear();
					// The -0.001 sentinel gives combo and score 0 before the first note, and lets
					// the lookup in beatChangeProcess always find an entry.
					stepList[i].Add(-0.001d);
				}
				foreach (DrawCommand drawCommand in st.DrawNotesData) {
					int ps = drawCommand.PlaySide;
					if (drawCommand.CommandType != CommandType.Mine && !stepList[ps].Contains(drawCommand.Beat)) {
						stepList[ps].Add(drawCommand.Beat);
					}
					if (drawCommand.CommandType == CommandType.Mine && !mineList[ps].Contains(drawCommand.Beat)) {
						mineList[ps].Add(drawCommand.Beat);
					}
					if (drawCommand.NextCommand != null) {
						if (
							ignore[ps] == null
							|| drawCommand.Beat != ignore[ps].Beat
							|| drawCommand.NextCommand.Beat != ignore[ps].NextCommand.Beat) {
							if (!holdList[ps].Contains(drawCommand.NextCommand.Beat)) {
								holdList[ps].Add(drawCommand.NextCommand.Beat);
							}
							ignore[ps] = drawCommand;
						}
					}
				}
			}
			for (int i = 0; i < st.PlaySideCount; i++) {
				// 最大コンボ計算
				// 矢印重複を点数計算とコンボ計算でよけるためにStepListを一度作り直す
				baseList[i].AddRange(stepList[i]);
				// Step and mine beats in order get combo 0, 1, 2 and so on. The sentinel is first,
				// so the first note has combo 1.
				baseList[i].AddRange(mineList[i]);
				baseList[i].Sort();
				int c = 0;
				foreach (double db in baseList[i]) {
					st.ComboData[i][db] = c;
					c++;
				}

				// Hold ends are merged in for scoring; a hold end takes the combo of the last step
				// or mine before it.
				baseList[i].AddRange(holdList[i]);
				baseList[i].Sort();
				// 最大点数と各点数計算
				lock (st.BeatList) {
					c = 0;
					int lastCombo = 0;
					foreach (double db in baseList[i]) {
						// The score steps by 1000000 split over totalSteps, truncated to a
						// multiple of 10. For example, with 400 steps, c=1 gives 1000000/4000*10 =
						// 2500. A side with no steps has only the sentinel, which scores 0.
						st.ScoreData[i][db] = 1000000 * c / (Math.Max(totalSteps[i], 1) * 10) * 10;
						c++;
						// 各点数に対し各コンボを割当
						if (!st.ComboData[i].ContainsKey(db)) {
							st.ComboData[i][db] = lastCombo;
						} else {
							lastCombo = st.ComboData[i][db];
						}
						// インクリメンタルサーチ用に譜面時間を記録
						if (!st.BeatList[i].Contains(db)) {
							st.BeatList[i].Add(db);
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Converts a beat to the beat count it would reach at a fixed BPM from its time in
		/// seconds. For example, a beat reached at 10 s at 120 BPM gives 20; a NaN BPM returns the
		/// beat unchanged.
		/// </summary>
		private double getConstantBeat(double beat, float bpm) {
			return float.IsNaN(bpm)
				? beat
				: getTimeByBeat(beat) * (bpm / 60);
		}

		/// <summary>
		/// リスト内の指定したCommandTypeの数を取得する
		/// </summary>
		private static int getCommandCountOfCommandType(List<DrawCommand> list, CommandType ct) {
			return list.FindAll(delegate(DrawCommand c) { return c.CommandType == ct; }).Count;
		}

		private int[] getArrowBorder(DrawCommand command) {
			// Each pixel column is scanned upward from the bottom for the first pixel whose colour
			// Name is not "0", which is the name of ARGB 0. In reverse mode a flipped copy is
			// measured.
			if (!bottomBorderList.ContainsKey(command.Direction)) {
				using (Bitmap bmp = new Bitmap(getArrowImage(command, false))) {
					if (userPreference.PlayOption_Scroll == PlayOption_Scroll.Reverse) {
						bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
					}
					bottomBorderList[command.Direction] = new int[bmp.Width];
					for (int x = 0; x < bmp.Width; x++) {
						bottomBorderList[command.Direction][x] = -1;
						for (int y = bmp.Height - 1; y >= 0; y--) {
							Color c = bmp.GetPixel(x, y);
							if (c.Name != "0") {
								bottomBorderList[command.Direction][x] = y;
								break;
							}
						}
					}
				}
			}
			return bottomBorderList[command.Direction];
		}

		/// <summary>
		/// 指定した方向の矢印画像を返すメソッド。同じリクエストがあった場合、キャッシュされたものを返す。
		/// </summary>
		private Bitmap getArrowImage(DrawCommand command, bool forceNormalType) {
			// Images are built once per direction and image type and reused until OptionApplied
			// clears the cache.
			if (!arrow.ContainsKey(command.Direction)) {
				arrow[command.Direction] = new Dictionary<ArrowImageType, Bitmap>();
			}
			ArrowImageType imageType = Util.GetImageType(command, forceNormalType, userPreference.PlayOption_Arrow);
			if (!arrow[command.Direction].ContainsKey(imageType)) {
				arrow[command.Direction][imageType] = Util.MakeNewArrowImage(command.Direction, imageType);
			}
			return arrow[command.Direction][imageType];
		}

		#region 再生スレッド

		/// <summary>
		/// 定期的にステップを読みに行き、必要ならアシスト音を鳴らすスレッド。
		/// </summary>
		private void tickThreadMain() {
			// prevBeat starts just before beat 0 so a note at beat 0 ticks. tickIndex switches
			// between 0 and 1 so two ticks can overlap.
			double prevBeat = -0.001d;
			int tickIndex = 0;
			// Every continue still passes through finally, so the loop sleeps 1 ms on every pass.
			while (playThreadStateOrder != ThreadStateOrder.Stop) {
				try {
					if (playThreadStateOrder == ThreadStateOrder.Pause) {
						continue;
					}
					if (selectedSequence == null) {
						continue;
					}
					if (sequenceChanging) {
						continue;
					}
					if (player.State != PlayState.Playing) {
						continue;
					}
					// After a seek, the last beat seen becomes just before the new beat, so
					// skipped notes do not tick.
					if (playPositionChanged) {
						lock (playPositionChangeLocker) {
							prevBeat = changedBeat - 0.001;
							playPositionChanged = false;
						}
					}
					// AssistTickOffset moves only the ticks earlier or later against the song.
					double position = player.CurrentTime + songData.Offset + userPreference.SongGlobalOffset + userPreference.AssistTickOffset;
					double beat = getPlayingProperties(position).Beat;
					// No ticks outside the A-B range.
					if (beat < beatA || beatB <= beat) {
						continue;
					}
					lock (selectedSequence.DrawNotesData) {
						List<DrawCommand> targets = selectedSequence.DrawNotesData.FindAll(delegate(DrawCommand dc) {
							if (!userPreference.AssistTickMine) {
								if (dc.CommandType == CommandType.Mine) {
									return false;
								}
							}
							if (!userPreference.AssistTickNote) {
								if (dc.CommandType != CommandType.Mine) {
									return false;
								}
							}
							// Rolls tick every half beat from start to end. Any other note, and a
							// roll with no end, ticks once at its beat.
							double end = dc.CommandType == CommandType.Roll && dc.NextCommand != null ? (double)dc.NextCommand.Beat : (double)dc.Beat;
							for (double cn = dc.Beat; cn <= end; cn += 0.5) {
								if (prevBeat < cn && cn <= beat) {
									return true;
								}
							}
							return false;
						});
						bool mine = false, note = false, jump = false;
						double lastBeat = Double.NaN;
						foreach (DrawCommand t in targets) {
							if (t.CommandType == CommandType.Mine) {
								mine = true;
							} else {
								note = true;
								if (t.Beat == lastBeat) {
									jump = true;
								} else {
									lastBeat = t.Beat;
								}
							}
						}
						// With JumpLouder, a jump plays on index 2 or 3 in place of the normal
						// tick; soundPropertyChanged gives those indices double volume.
						if (userPreference.AssistTickJumpLouder) {
							if (jump) {
								assistTick[tickIndex + 2].RestartPlay();
								note = false;
							}
						}
						if (mine) {
							assistTick[tickIndex + 4].RestartPlay();
						}
						if (note) {
							assistTick[tickIndex++].RestartPlay();
							// Each note tick switches to the other of the two tick players.
							tickIndex %= 2;
						}
					}
					// The metronome stops after the last measure. Crossing a measure boundary
					// plays index 7 (if BeatTopLouder) or 6; otherwise a tick sounds every
					// 4/AssistTickBeatSpan beats. For example, a span of 8 ticks every half beat.
					if (userPreference.AssistTickBeatSpan != 0 && beat < selectedSequence.MeasureCount * 4) {
						if (Math.Floor(prevBeat / 4) != Math.Floor(beat / 4)) {
							assistTick[userPreference.AssistTickBeatTopLouder ? 7 : 6].RestartPlay();
						} else if (Math.Floor(prevBeat * userPreference.AssistTickBeatSpan / 4) != Math.Floor(beat * userPreference.AssistTickBeatSpan / 4)) {
							assistTick[6].RestartPlay();
						}
					}
					prevBeat = beat;
				} finally {
					Thread.Sleep(1);
				}
			}

		}

		/// <summary>
		/// 画像を動かしたり、ステップ数や点数・コンボ数を表示したりするスレッド
		/// </summary>
		private void playThreadMain() {
			// Runs about every 15 ms and hands all control updates to the UI thread through
			// Invoke.
			PlayingProperties prevProp = new PlayingProperties();
			ScrollAdjuster adj = new ScrollAdjuster();
			BeatChangeProcessDelegate bcpd = new BeatChangeProcessDelegate(beatChangeProcess);
			SetInputPlayCheckedDelegate sipcd = new SetInputPlayCheckedDelegate(setInputPlayChecked);
			while (playThreadStateOrder != ThreadStateOrder.Stop) {
				try {
					if (playThreadStateOrder == ThreadStateOrder.Pause) {
						continue;
					}
					if (selectedSequence == null) {
						continue;
					}
					if (sequenceChanging) {
						continue;
					}
					
					PlayingProperties prop = getPlayingProperties();
					if (prop.Beat < 0) {
						prop.Beat = 0;
					}
					
					// A-Bループ処理
					if (prop.Beat < beatA || beatB <= prop.Beat) {
						if (!inputLoop.Checked) {
							Invoke(sipcd, new object[] { false });
						}
						rewind();
					}
					
					// The band is the current beat's rectangle, clamped to the chart end, in
					// displayed coordinates, and one scaled 16-pixel beat tall.
					Rectangle band = beatToVirtualRectangle(
						Math.Min(prop.Beat, selectedSequence.MeasureCount * 4),
						prop.StopTime, selectedSequence, adj, null);
					if (userPreference.PlayOption_Scroll == PlayOption_Scroll.Reverse) {
						adj.BaseRectangle = band;
						band.Y = adj.Adjust(band.Y + scaler.Execute(16));
					}
					band.Height = scaler.Execute(16);

					if (!sequenceChanging) {
						// beatChangeProcess runs only when the band or the shown properties
						// change, which saves UI calls while nothing moves.
						if (band != judgeBand || !prop.IsSameAs(prevProp)) {
							Invoke(bcpd, new object[] { band, judgeBand, prop, prevProp });
						}
						judgeBand = band;
						prevProp = prop;
					}
					// 曲が終わったら先頭に戻る
					if (player == audioPlayer && player.CurrentTime >= player.Duration
						|| player == silentPlayer && prop.Beat >= selectedSequence.MeasureCount * 4) {
						Invoke(sipcd, new object[] { false });
						rewind();
						if (inputLoop.Checked) {
							Invoke(sipcd, new object[] { true });
						}
					}
				} finally {
					Thread.Sleep(15);
				}
			}

		}

		private PlayingProperties getPlayingProperties() {
			// Song position: player time plus the chart's offset and the global offset.
			double timePosition = player.CurrentTime + songData.Offset + userPreference.SongGlobalOffset;
			return getPlayingProperties(timePosition);
		}
		/// <summary>
		/// Finds the last speed entry starting at or before the time. Inside an entry's stop the
		/// beat holds and StopTime is the time since the entry began. After it, the beat advances
		/// by (time − start − stop) × BPM/60. For example, beat 16 at 8 s, 120 BPM, 0.5 s stop: at
		/// 9 s the beat is 17.
		/// </summary>
		private PlayingProperties getPlayingProperties(double timePosition) {
			PlayingProperties prop = new PlayingProperties();

			SpeedEntry speedEntry = null;
			prop.StopTime = 0d;
			
			foreach (SpeedEntry s in songData.SpeedEntries) {
				if (s.StartSeconds > timePosition) {
					break;
				}
				speedEntry = s;
			}
			if (speedEntry == null) {
				// A time before the first entry gives -0.001 and a NaN BPM; the play thread raises
				// this to 0.
				prop.Beat = -0.001;
			} else {
				prop.Beat = speedEntry.Beat;
				if (speedEntry.StartSeconds + speedEntry.StopValue <= timePosition) {
					prop.Beat
						+= speedEntry.BpmValue == 0
							? 0
							: (timePosition
								- speedEntry.StartSeconds
								- speedEntry.StopValue)
							* speedEntry.BpmValue / 60;
				} else {
					prop.StopTime = timePosition - speedEntry.StartSeconds;
				}
			}
			prop.Bpm = speedEntry == null ? Single.NaN : speedEntry.BpmValue;
			prop.Beat = Util.RoundTo3rdDecimalPlaces(prop.Beat);
			return prop;
		}

		private delegate void BeatChangeProcessDelegate(Rectangle band, Rectangle prevBand, PlayingProperties prop, PlayingProperties prevProp);
		private delegate void SetInputPlayCheckedDelegate(Boolean check);

		/// <summary>
		/// When the value is unchanged, the handler is called directly so the player is still told
		/// to play or pause.
		/// </summary>
		private void setInputPlayChecked(Boolean check) {
			if (inputPlay.Checked == check) {
				inputPlay_CheckedChanged(inputPlay, null);
			} else {
				inputPlay.Checked = check;
			}
		}
		/// <summary>
		/// Runs on the UI thread. It scrolls, repaints the band, updates the tool bar, then the
		/// score labels of each side.
		/// </summary>
		private void beatChangeProcess(Rectangle band, Rectangle prevBand, PlayingProperties prop, PlayingProperties prevProp) {
			if (band != prevBand) {
				Size p = pboxStepImage.Size;
				if (!p.IsEmpty) {
					if (inputAutoScroll.Checked) {
						if (player.State == PlayState.Playing) {
							scrollBarAdjust(band, prop);
						}
					}
					drawJudgeBand(band, prevBand);
				}
			}
			if (!prop.IsSameAs(prevProp)) {
				updatePlayStateToolBar(prop, prevProp);
			}
			// 各軸コンボ・スコア計算
			lock (selectedSequence.BeatList) {
				for (int i = 0; i < selectedSequence.PlaySideCount; i++) {
					List<Double> l = selectedSequence.BeatList[i];
					Dictionary<Double, int> d = selectedSequence.ComboData[i];
					// Finds the last scored beat at or before the play position. The sentinel
					// guarantees a match from beat 0 on.
					int le = l.FindLastIndex(delegate(double beat) { return beat <= prop.Beat; });
					double li = l[le];
					double max = selectedSequence.MaxCombo[i];
					lblScore[i][0].Text = (i == 0 ? "" : "| ") + String.Format("{0:#0} Combo({1:#0.0%})", d[li], max == 0 ? 0 : d[li] / max);
					string score = String.Format("{0:#,##0}", selectedSequence.ScoreData[i][li] * scorePace);
					// The grey label shows the unused leading part of " 0,000,000". For example, a
					// score of "12,340" gets " 0,0", so together they read " 0,012,340".
					lblScore[i][1].Text = " 0,000,000".Substring(0, 10 - score.Length);
					lblScore[i][2].Text = score;
				}
			}
		}

		/// <summary>
		/// スクロールバー位置をAutoScrollPositionから動かしていく。
		/// </summary>
		private void scrollBarAdjust(Rectangle band, PlayingProperties prop) {
			// AutoScrollPosition is negative, so it is negated to get the offset of the view.
			Point pos = pnlScroll.AutoScrollPosition;
			pos.X *= -1;
			pos.Y *= -1;
			Point prevPos = new Point(-1, -1);
			bool update = false;
			
			bool reverse = userPreference.PlayOption_Scroll == PlayOption_Scroll.Reverse;
			// スクロール半径
			Point radius = new Point(29, (reverse ? selectedSequence.FooterRegion : selectedSequence.HeaderRegion).Height + 1);
			radius = scaler.Execute(radius);
			
			ScrollAdjuster sa = new ScrollAdjuster();
			sa.BaseRectangle = scaler.Execute(selectedSequence.SequenceRegion);
			// Repeats until no direction is needed or the position stops changing, then applies
			// the result once.
			while (true) {
				Rectangle client = new Rectangle(pos, pnlScroll.ClientSize);
				int xDir = band.Left < client.Left ? -1 : client.Right < band.Right + band.Width ? 1 : 0;
				int yDir = band.Top < client.Top ? -1 : client.Bottom < band.Bottom ? 1 : 0;
				Rectangle adjustedClient = sa.Adjust(client);
				double existBegin = pointToBeat(new Point(band.X, adjustedClient.Top), selectedSequence);
				double existEnd = pointToBeat(new Point(band.X, adjustedClient.Bottom), selectedSequence);
				// 終点だけ見て判断する
				if (!Double.IsNaN(existEnd)) {
					// When fewer than 6 beats are visible, the view scrolls once the beat passes
					// (int)(end − 1.5) + 1; for example, an end of 10 gives 9. Otherwise it
					// scrolls once the beat passes the start of the measure before the last
					// visible beat; for example, 30 gives 28.
					if (!Double.IsNaN(existBegin) && existEnd - existBegin < 6) {
						// 表示範囲が狭い場合は終点が前の列に行ったらYスクロールを行う
						if (prop.Beat > (int)(existEnd - 1.5) + 1) {
							yDir = reverse ? -1 : 1;
						}
					} else {
						// 表示範囲が広い場合
						if (prop.Beat > ((int)existEnd - 2) / 4 * 4) {
							yDir = reverse ? -1 : 1;
						}
					}
				}
				// スクロールバー位置0の位置に行ったらX・Yスクロールを行わなくする
				if ((xDir == -1 && client.X == 0) || (xDir == 1 && client.Right == pboxStepImage.Width)) {
					xDir = 0;
				}
				if ((yDir == -1 && client.Y == 0) || (yDir == 1 && client.Bottom == pboxStepImage.Height)) {
					yDir = 0;
				}
				if ((xDir == 0 && yDir == 0) || pos == prevPos) {
					break;
				}
				update = true;
				int relX = band.X - radius.X;
				// When the chart is shorter than the view, the target y centres it. Otherwise the
				// band is placed a radius below the top of the view, or in reverse a radius above
				// its bottom.
				int relY = sa.BaseRectangle.Height < client.Height
					? sa.BaseRectangle.Top + (sa.BaseRectangle.Height - client.Height) / 2
					: reverse ? band.Bottom + radius.Y - client.Height : band.Y - radius.Y;
				if (relX < 0) {
					relX = 0;
				}
				if (relY < 0) {
					relY = 0;
				}
				if (relX + client.Width > pboxStepImage.Width) {
					relX = pboxStepImage.Width;
				}
				if (relY + client.Height > pboxStepImage.Height) {
					relY = pboxStepImage.Height;
				}
				// xDir yDir 移動先X 移動先Y
				// 0    0    pX      pY
				// 0    1    pX      rY（上下に移動）
				// 1    0    rX      pY（左右に移動）
				// 1    1    rX      rY（ナナメ）
				prevPos = pos;
				pos.X = xDir == 0 ? client.X : relX;
				pos.Y = yDir == 0 ? client.Y : relY;
			}
			if (update) {
				pnlScroll.AutoScrollPosition = pos;
			}
		}

		/// <summary>
		/// 判定バンドを塗りなおす
		/// </summary>
		private void drawJudgeBand(Rectangle band, Rectangle prevBand) {
			// The old and new bands are split into a grid by their sorted edges. Cells only in the
			// old band are copied back from the scaled image; cells only in the new band are
			// filled with the belt brush. Cells in both are left alone, which avoids repainting
			// the whole image.
			List<Rectangle> clearedCandidate = new List<Rectangle>(3);
			List<Rectangle> coloredCandidate = new List<Rectangle>(3);

			List<int> listX = new List<int>(4) { band.Left, band.Right, prevBand.Left, prevBand.Right };
			List<int> listY = new List<int>(4) { band.Top, band.Bottom, prevBand.Top, prevBand.Bottom };
			listX.Sort();
			listY.Sort();
			for (int i = 0; i < listX.Count - 1; i++) {
				for (int j = 0; j < listY.Count - 1; j++) {
					Rectangle r = Rectangle.FromLTRB(listX[i], listY[j], listX[i + 1], listY[j + 1]);
					if (r.Width == 0 || r.Height == 0) {
						continue;
					}
					bool prevIntersects = prevBand.IntersectsWith(r);
					bool intersects = band.IntersectsWith(r);
					if (prevIntersects && !intersects) {
						clearedCandidate.Add(r);
					} else if (!prevIntersects) {
						if (intersects) {
							coloredCandidate.Add(r);
						}
					}
				}
			}
			
			// 選んだ候補で塗りつぶし
			Graphics g = pboxStepImage.CreateGraphics();
			if (coloredCandidate.Count > 0) {
				g.FillRectangles(brush[BrushType.JudgeBelt], coloredCandidate.ToArray());
			}
			foreach (Rectangle toClear in clearedCandidate) {
				g.DrawImage(selectedSequence.ScaledImage, toClear, toClear, GraphicsUnit.Pixel);
			}
			g.Dispose();
		}

		/// <summary>
		/// 再生状態表示を更新する
		/// </summary>
		private void updatePlayStateToolBar(PlayingProperties prop, PlayingProperties prevProp) {
			// The beat label turns the stop colour during a stop.
			if (prop.Stop != prevProp.Stop) {
				lblCurrentBeat.ForeColor = prop.Stop ? pen[PenType.Stop].Color : System.Drawing.SystemColors.WindowText;
			}
			if (prop.Beat != prevProp.Beat) {
				// Shown as measure and beat within it. For example, beat 6.5 gives "002 : 2.5".
				lblCurrentBeat.Text = ((int)(prop.Beat / 4) + 1).ToString("000") + " : " + ((double)prop.Beat % 4).ToString("N1");
			}
			if (prop.Bpm != prevProp.Bpm) {
				// Before the first speed entry, the song time is shown and the tempo rows show
				// only multipliers. Otherwise they also show the resulting BPM.
				if (float.IsNaN(prop.Bpm)) {
					lblCurrentBeat.Text = "000 : 0.0 " + (songData.Offset + player.CurrentTime).ToString("F2") + "s";
					lblBpm.Text = string.Empty;
					playingTempoListChanging = true;
					foreach (DataRow dr in playingTempoList.Rows) {
						dr["Value"] = string.Format("x{0:F2}", dr["Key"]);
					}
					playingTempoListChanging = false;
				} else {
					playingTempoListChanging = true;
					lblBpm.Text = "BPM " + prop.Bpm.ToString("F3");
					foreach (DataRow dr in playingTempoList.Rows) {
						dr["Value"] = string.Format("x{0:F2} ({1:F1})", dr["Key"], (float)dr["Key"] * prop.Bpm);
					}
					playingTempoListChanging = false;
				}
			}
			// Repaints the tool bar at once instead of waiting for the next idle paint.
			toolBar.Update();
		}
		#endregion

		/// <summary>
		/// 再描画時に判定バンドを塗る
		/// </summary>
		private void pboxStepImage_Paint(Object sender, PaintEventArgs e) {
			// This handler is also attached to the A and B markers; it fills judgeBand in the
			// coordinates of whichever control is painting.
			Graphics g = e.Graphics;
			g.FillRectangle(brush[BrushType.JudgeBelt], judgeBand);
		}

		/// <summary>
		/// 譜面時間を、PictureBox表示位置に変換する。
		/// </summary>
		/// <param name="beat">譜面時間</param>
		/// <param name="stopTime">現在領域の停止時間（Speedが一定でなければ無視される）</param>
		/// <returns>ピクチャーボックス表示位置（Graphics座標系）</returns>
		private PointF beatToPoint(double beat, double stopTime, SequenceType st) {
			return beatToPoint(beat, stopTime, false, 0d, st);
		}
		private PointF beatToPoint(double beat, SequenceType st) {
			return beatToPoint(beat, 0d, false, 0d, st);
		}
		private PointF beatToPoint(double beat, bool getFormerIfBorder, double range, SequenceType st) {
			return beatToPoint(beat, 0d, getFormerIfBorder, range, st);
		}
		/// <summary>
		/// x is the chart region's x plus 30 plus (16 × panels + 30) per column before this one. y
		/// is the virtual beat minus the column's start, times BeatHeight. The column is chosen
		/// from beat − range when getFormerIfBorder is set. For example, with columns at 0 and 16,
		/// beat 16 with range 1 lands at the bottom of column 0.
		/// </summary>
		private PointF beatToPoint(double beat, double stopTime, bool getFormerIfBorder, double range, SequenceType st) {
			PointF result = new PointF();
			result.X = st.SequenceRegion.X;
			result.Y = st.SequenceRegion.Y;
			double b = getFormerIfBorder ? beat - range : beat;
			double c1 = beatToVirtualBeat(beat, stopTime);
			double c2 = beatToVirtualBeat(b, stopTime);
			// 列を判断する
			int j = 0;
			// A beat beyond the last column start falls into the last column.
			for (; j < songData.VirtualBeatOfColumns.Count - 1; j++) {
				if (songData.VirtualBeatOfColumns[j] <= c2 && c2 < songData.VirtualBeatOfColumns[j + 1]) {
					break;
				}
			}
			double d = c1 - songData.VirtualBeatOfColumns[j];
			result.X += j * (16 * st.PanelCount + 30) + 30;
			result.Y += (float)(d * userPreference.BeatHeight);
			return result;
		}
		/// <summary>
		/// Converts a displayed point back to a beat: column from x, virtual beat from y, then back
		/// to a beat. It returns NaN when the point lies outside that beat's rectangle.
		/// </summary>
		private double pointToBeat(Point point, SequenceType st) {
			point = scaler.Restore(point);
			// 何列目か
			// マージンの幅30 でどれだけ進んだか
			Point df = new Point(point.X - st.SequenceRegion.X, point.Y - st.SequenceRegion.Y);
			int n = (df.X - 30) / (16 * st.PanelCount + 30);
			double c;
			lock (songData.VirtualBeatOfColumnsLocker) {
				if (n >= songData.VirtualBeatOfColumns.Count) {
					n = songData.VirtualBeatOfColumns.Count - 1;
				}
				c = songData.VirtualBeatOfColumns[n] + df.Y / userPreference.BeatHeight;
			}
			
			double d = virtualBeatToBeat(c);
			PointF po1 = beatToPoint((int)d, st);
			PointF po2 = beatToPoint((int)d + 1, true, 1, st);
			if (point.X < po1.X || po2.X + 16 * st.PanelCount < point.X || point.Y < po1.Y || po2.Y < point.Y) {
				return double.NaN;
			} else {
				return d;
			}
		}

		/// <summary>
		/// 譜面時間（停止時間消化なし）から、停止時間消化ありの仮想譜面時間に変換する
		/// </summary>
		/// <param name="beat"></param>
		/// <returns></returns>
		private double beatToVirtualBeat(double beat, double stopTime) {
			// With Speed a multiplier, virtual beats equal beats. With constant speed, the beat's
			// time in seconds is multiplied by Speed/60. At an entry's own beat, only stopTime of
			// its stop counts; past it, the whole stop counts. For example, 120 BPM from 0 s and
			// C300: beat 8 is 4 s, giving 20.
			if (!userPreference.PlayOption_SpeedConstant) {
				return beat;
			}

			double result = 0;
			SpeedEntry speedEntry = null;
			foreach (SpeedEntry s in songData.SpeedEntries) {
				if (s.Beat > beat) {
					break;
				}
				speedEntry = s;
			}
			if (speedEntry == null) {
				result = 0;
			} else {
				result = speedEntry.StartSeconds
					+ ((beat - speedEntry.Beat) * 60) / speedEntry.BpmValue;
				result += speedEntry.Beat == beat ? stopTime : speedEntry.StopValue;
			}

			return result * (userPreference.PlayOption_Speed / 60);
		}
		/// <summary>
		/// 停止時間消化ありの仮想譜面時間から、譜面時間に変換する
		/// </summary>
		/// <param name="virtualBeat"></param>
		/// <returns></returns>
		private double virtualBeatToBeat(double virtualBeat) {
			// Inverse of beatToVirtualBeat. A time inside a stop maps to the stop's beat, and a
			// time before the first entry maps to 0.
			if (!userPreference.PlayOption_SpeedConstant) {
				return virtualBeat;
			}

			double result = virtualBeat * (60 / userPreference.PlayOption_Speed);
			SpeedEntry speedEntry = null;
			foreach (SpeedEntry s in songData.SpeedEntries) {
				if (s.StartSeconds > result) {
					break;
				}
				speedEntry = s;
			}
			if (speedEntry == null) {
				return 0;
			}

			result -= speedEntry.StartSeconds + speedEntry.StopValue;
			return speedEntry.Beat + (result >= 0 ? result * speedEntry.BpmValue / 60 : 0);
		}

		/// <summary>
		/// 再生一時停止チェックが変わった時に呼ばれるメソッド
		/// </summary>
		private void inputPlay_CheckedChanged(Object sender, EventArgs e) {
			// The menu item only toggles the button; the button's CheckedChanged then runs this
			// handler again with it as sender.
			if (sender == 再生一時停止PToolStripMenuItem) {
				inputPlay.Checked = !inputPlay.Checked;
				return;
			}
			再生一時停止PToolStripMenuItem.Checked = inputPlay.Checked;
			if (inputPlay.Checked) {
				player.Play();
			} else {
				// A stopped player is stopped again; a playing one is paused, so it can resume
				// from the same place.
				if (player.State == PlayState.Stopped) {
					player.Stop();
				} else {
					player.Pause();
				}
			}
		}
		/// <summary>
		/// 巻き戻しボタンが押された時に呼ばれるメソッド
		/// </summary>
		private void inputRewind_Click(Object sender, EventArgs e) {
			rewind();
		}
		/// <summary>
		/// 再生位置をAに戻す
		/// </summary>
		private void rewind() {
			// With an A point set, rewinding goes to A; otherwise to time 0. The released sentinel
			// for A is negative.
			if (beatA >= 0) {
				setPlayPositionByBeat(beatA);
				return;
			}
			lock (playPositionChangeLocker) {
				player.CurrentTime = 0d;
				changedBeat = 0d;
				playPositionChanged = true;
			}
		}
		/// <summary>
		/// 表示オプション操作パネルの表示が変わったときに呼ばれるメソッド
		/// </summary>
		private void 表示オプション操作パネルToolStripMenuItem_Click(Object sender, EventArgs e) {
			pnlSequenceSelector.Visible = 表示オプション操作パネルToolStripMenuItem.Checked;
		}

		/// <summary>
		/// ステータスバーの表示を切り替える
		/// </summary>
		private void ステータスバーToolStripMenuItem_Click(Object sender, EventArgs e) {
			statusStrip.Visible = ステータスバーToolStripMenuItem.Checked;
		}
		
		/// <summary>
		/// PictureBoxをダブルクリックしたときに呼ばれるメソッド
		/// </summary>
		private void pboxStepImage_MouseDoubleClick(Object sender, MouseEventArgs e) {
			// Seeks to the start of the beat under the double-click; clicks outside the chart or
			// past its end are ignored.
			double beat = clickPointToBeat(e.Location);
			if (double.IsNaN(beat) || beat >= selectedSequence.MeasureCount * 4) {
				return;
			}
			beat = Math.Truncate(beat);
			setPlayPositionByBeat(beat);
		}
		
		/// <summary>
		/// 再生位置を指定した譜面時間に設定するメソッド
		/// </summary>
		private void setPlayPositionByBeat(double beat) {
			double newTime = getTimeByBeat(beat);
			lock (playPositionChangeLocker) {
				// Song time for the beat, minus the offsets and clamped at 0. It is set under the
				// lock together with changedBeat so the tick thread sees both.
				player.CurrentTime = Math.Max(newTime - songData.Offset - userPreference.SongGlobalOffset, 0d);
				changedBeat = beat;
				playPositionChanged = true;
			}
		}

		/// <summary>
		/// 譜面時間から曲時刻を求める
		/// </summary>
		private double getTimeByBeat(double beat) {
			// Seconds for a beat, from the last speed entry at or before it. A stop counts only
			// for beats after the entry's own beat. For example, beat 17 after an entry at beat
			// 16, 8 s, 120 BPM, 0.5 s stop gives 9 s.
			double result = 0d;
			SpeedEntry speedEntry = null;
			foreach (SpeedEntry s in songData.SpeedEntries) {
				if (s.Beat > beat) {
					break;
				}
				speedEntry = s;
			}
			if (speedEntry != null) {
				result = speedEntry.StartSeconds + ((beat - speedEntry.Beat) * 60) / speedEntry.BpmValue;
				if (speedEntry.Beat != beat) {
					result += speedEntry.StopValue;
				}
			}
			return result;
		}

		/// <summary>
		/// [印刷]が押された時に呼ばれるメソッド
		/// </summary>
		private void 印刷PToolStripMenuItem_Click(Object sender, EventArgs e) {
			using (PrintDialog pd = new PrintDialog()) {
				if (pd.ShowDialog() == DialogResult.OK) {
					using (PrintDocument document = new PrintDocument()) {
						// The print dialog's printer settings feed a preview, from which the user
						// prints.
						document.DocumentName = this.Text + " " + selectedSequence.GetFileString();
						document.PrinterSettings = pd.PrinterSettings;
						document.PrintPage += new PrintPageEventHandler(document_PrintPage);
						using (PrintPreviewDialog ppd = new PrintPreviewDialog()) {
							ppd.PrintPreviewControl.Document = document;
							ppd.ShowDialog();
						}
					}
				}
			}
		}

		/// <summary>
		/// 印刷処理。
		/// </summary>
		private void document_PrintPage(Object sender, PrintPageEventArgs e) {
			// Prints the unscaled chart image on one page, scaled to fit the margins with its
			// aspect kept. For example, 650x900 margins and an 800x3000 image give 0.3, so
			// 240x900.
			RectangleF printBounds = e.MarginBounds;
			Image printImage = selectedSequence.OriginalImage;
			float wideRatio = printBounds.Width / printImage.Width;
			float heightRatio = printBounds.Height / printImage.Height;
			float zoomRatio = Math.Min(wideRatio, heightRatio);
			printBounds.Width = printImage.Width * zoomRatio;
			printBounds.Height = printImage.Height * zoomRatio;
			e.Graphics.DrawImage(printImage, printBounds);
		}

		/// <summary>
		/// スイッチボタンが押されたとき、音再生状態を切り替える
		/// </summary>
		private void inputSoundSwitch_Click(Object sender, EventArgs e) {
			soundPropertyChanged();
		}

		/// <summary>
		/// アシストボタンが押されたとき、音再生状態を切り替える
		/// </summary>
		private void inputAssistSwitch_Click(Object sender, EventArgs e) {
			soundPropertyChanged();
		}

		/// <summary>
		/// 音状態が変わったとき、音再生状態を切り替える
		/// </summary>
		internal void soundPropertyChanged() {
			if (player == null) {
				return;
			}
			// Music is muted when the sound switch is off. Each assist sound gets master volume ×
			// assist volume, doubled for indices 2 and 3 with JumpLouder and for index 7 with
			// BeatTopLouder.
			player.Volume = inputSoundSwitch.Checked ? userPreference.Volume0To1 : 0;
			for (int i = 0; i < assistTick.Length; i++) {
				AudioPlayer ap = assistTick[i];
				int rate = ((userPreference.AssistTickJumpLouder && (i == 2 || i == 3))
					|| (userPreference.AssistTickBeatTopLouder && i == 7)) ? 2 : 1;
				ap.Volume = inputAssistSwitch.Checked
					? userPreference.Volume0To1 * userPreference.AssistVolume0To1 * rate
					: 0;
			}
			// Tempo rows hold multipliers, so 1.5 becomes 150 percent.
			player.TempoPercent = (float)((DataRowView)inputPlayingTempo.SelectedItem)["Key"] * 100;
		}

		/// <summary>
		/// 再生設定ボタン・[再生設定ウィンドウ]が押されたとき、再生設定ウィンドウの開閉を切り替える。
		/// </summary>
		private void inputOpenPlaySetting_Click(Object sender, System.EventArgs e) {
			// The tool bar button and the menu item are kept in the same state. Unchecking hides
			// the window, which keeps its settings.
			if (sender == 再生設定ウィンドウToolStripMenuItem) {
				inputOpenPlaySetting.Checked = 再生設定ウィンドウToolStripMenuItem.Checked;
			} else {
				再生設定ウィンドウToolStripMenuItem.Checked = inputOpenPlaySetting.Checked;
			}
			if (inputOpenPlaySetting.Checked) {
				if (formPlayOption == null || formPlayOption.IsDisposed) {
					formPlayOption = new FormPlayOption(this);
				}
				formPlayOption.Show();
			} else {
				formPlayOption.Hide();
			}
		}

		private double beatOfClickedPosition;
		/// <summary>
		/// [再生位置をここに設定]をクリックしたら再生位置を設定する。
		/// </summary>
		private void 再生位置をここに設定MToolStripMenuItem_Click(Object sender, EventArgs e) {
			double beat = beatOfClickedPosition;
			if (double.IsNaN(beat)) {
				return;
			}
			beat = Math.Truncate(beat);
			setPlayPositionByBeat(beat);
		}

		/// <summary>
		/// コンテキストメニュー表示時に、クリックした位置を譜面時間に変換して記録しておく。
		/// </summary>
		private void contextMenuStrip_Opened(Object sender, EventArgs e) {
			// The beat under the mouse is saved when the menu opens, so the menu actions use that
			// spot and not where the mouse is later; a point past the chart end gives NaN.
			beatOfClickedPosition = clickPointToBeat(pboxStepImage.PointToClient(Control.MousePosition));
			if (beatOfClickedPosition >= selectedSequence.MeasureCount * 4) {
				beatOfClickedPosition = double.NaN;
			}
		}

		/// <summary>
		/// スコア読みのペースを設定するメニューがクリックされたときの処理
		/// </summary>
		private void toolStripMenuItem_Click(Object sender, EventArgs e) {
			// Works like radio buttons: every other item is unchecked, and the clicked text such
			// as "95%" becomes 0.95.
			foreach (ToolStripItem i in scoreContextMenuStrip.Items) {
				if (i is ToolStripMenuItem && i != sender) {
					((ToolStripMenuItem)i).Checked = false;
				}
			}
			string s = ((ToolStripMenuItem)sender).Text;
			scorePace = double.Parse(s.Substring(0, s.Length - 1)) / 100;
		}

		/// <summary>
		/// 再生ファイルを変更するドロップダウンリストの項目を描画する。
		/// ・現在開いている曲のファイルは太字で表示する
		/// </summary>
		private void inputFileSelector_DrawItem(Object sender, DrawItemEventArgs e) {
			if (e.Index == -1) {
				return;
			}
			// The edit area always shows a fixed label; in the open list, the file now loaded is
			// drawn in bold.
			bool fromControl = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
			string s = fromControl
				? "ファイル選択"
				: (string)inputFileSelector.Items[e.Index];
			e.DrawBackground();
			using (Brush b = new SolidBrush(e.ForeColor)) {
				if (inputFileSelector.DroppedDown && songData != null && commonPath + s == songData.SourceFilePath) {
					using (Font f = new Font(e.Font, e.Font.Style | FontStyle.Bold)) {
						e.Graphics.DrawString(s, f, b, e.Bounds.Location);
					}
				} else {
					e.Graphics.DrawString(s, e.Font, b, e.Bounds.Location);
				}
			}
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// 終了が押されたときの処理。
		/// </summary>
		private void 終了XToolStripMenuItem_Click(Object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// 再生テンポを変えた時にSoundPropertyを変更する処理を呼ぶ。
		/// </summary>
		private void inputPlayingTempo_SelectedIndexChanged(Object sender, EventArgs e) {
			if (playingTempoListChanging) {
				return;
			}
			// Also wired to DropDownClosed, so the tempo is applied once when the list closes, not
			// on each item the user passes.
			if (inputPlayingTempo.DroppedDown) {
				// クリックや矢印キーでドロップダウンリストを操作している間は無視する
				return;
			}
			soundPropertyChanged();
		}

		/// <summary>
		/// スケールが全体表示だったときは、画面サイズが変わったらスケールも変わって欲しいため、
		/// サイズが変わったときにScaleChanged()を呼ぶ仕組みを作る。
		/// </summary>
		private void pnlScroll_SizeChanged(Object sender, EventArgs e) {
			if (userPreference == null) {
				return;
			}
			// Only fit-to-window depends on the panel size, so only then is the scale recomputed.
			if (userPreference.FitScale) {
				ScaleChanged(sender, e);
			}
		}

		
		/// <summary>
		/// バージョン情報を表示するメニューが押されたとき。
		/// </summary>
		private void バージョン情報ToolStripMenuItem_Click(Object sender, EventArgs e) {
			using (FormVersionInfo fvi = new FormVersionInfo()) {
				fvi.ShowDialog();
			}
		}

		private void a設定ToolStripMenuItem_Click(Object sender, EventArgs e) {
			// Uses the beat saved when the context menu opened, truncated to a whole beat.
			double beat = beatOfClickedPosition;
			if (double.IsNaN(beat)) {
				return;
			}
			beat = Math.Truncate(beat);
			abSetA(beat);
		}

		private void b設定ToolStripMenuItem_Click(Object sender, EventArgs e) {
			double beat = beatOfClickedPosition;
			if (double.IsNaN(beat)) {
				return;
			}
			beat = Math.Truncate(beat);
			abSetB(beat);
		}

		/// <summary>
		/// 再生範囲Aを設定する。
		/// </summary>
		private void abSetA(double beat) {
			// An A at or after B clears both points and sets A alone.
			if (beatB <= beat) {
				abRelease();
				abSetA(beat);
				return;
			}
			setPointAB(pboxPointA, beat);
			inputAB.Checked = true;
			inputAB.Text = pboxPointB.Visible ? "AB" : "A-";
			beatA = beat;
		}

		/// <summary>
		/// 再生範囲Bを設定する。
		/// </summary>
		private void abSetB(double beat) {
			// A B at or before A clears both points and sets B alone; A is then the released
			// sentinel.
			if (beat <= beatA) {
				abRelease();
				abSetB(beat);
				return;
			}
			setPointAB(pboxPointB, beat);
			inputAB.Checked = true;
			inputAB.Text = "AB";
			beatB = beat;
		}

		/// <summary>
		/// 再生範囲A・Bの目印を配置する。
		/// </summary>
		private void setPointAB(PictureBox pb, double beat) {
			// The marker sits just right of the beat's band, centred on its top edge, or on its
			// bottom edge in reverse.
			Rectangle f = beatToRectangle(beat, selectedSequence, null, null);
			pb.Size = scaler.Execute(pb.Image.Size);
			pb.Left = f.Right + scaler.Execute(1);
			if (userPreference.PlayOption_Scroll == PlayOption_Scroll.Reverse) {
				pb.Top = f.Bottom - pb.Height / 2 + scaler.Execute(1);
			} else {
				pb.Top = f.Top - pb.Height / 2 + scaler.Execute(1);
			}
			pb.Visible = true;
		}

		/// <summary>
		/// One beat tall and as wide as all panels, placed for the given stop time, flipped for
		/// reverse and scaled for display.
		/// </summary>
		private Rectangle beatToVirtualRectangle(double beat, double stopTime, SequenceType st, ScrollAdjuster adjuster, Scaler scaler) {
			ScrollAdjuster adj = adjuster ?? new ScrollAdjuster();
			PointF ps = beatToPoint(beat, stopTime, st);
			PointF pe = beatToPoint(beat + 1, stopTime, true, 1d, st);
			RectangleF r = RectangleF.FromLTRB(ps.X, ps.Y, ps.X + 16 * st.PanelCount, pe.Y);
			adj.BaseRectangle = st.SequenceRegion;
			r = adj.Adjust(r);
			return (scaler ?? this.scaler).Execute(r);
		}
		
		private Rectangle beatToRectangle(double beat, SequenceType st, ScrollAdjuster adjuster, Scaler scaler) {
			ScrollAdjuster adj = adjuster ?? new ScrollAdjuster();
			PointF ps = beatToPoint(beat, st);
			PointF pe = beatToPoint(beat + 1, true, 1d, st);
			RectangleF r = RectangleF.FromLTRB(ps.X, ps.Y, ps.X + 16 * st.PanelCount, pe.Y);
			adj.BaseRectangle = st.SequenceRegion;
			r = adj.Adjust(r);
			return (scaler ?? this.scaler).Execute(r);
		}

		/// <summary>
		/// 再生範囲A-Bを解除する。
		/// </summary>
		private void 解除ToolStripMenuItem_Click(Object sender, EventArgs e) {
			abRelease();
		}

		/// <summary>
		/// 再生範囲A-Bを解除する。
		/// </summary>
		private void abRelease() {
			// The sentinels make every beat fall inside the range, so nothing is looped or
			// skipped.
			beatA = Double.MinValue;
			beatB = Double.MaxValue;
			pboxPointA.Visible = false;
			pboxPointB.Visible = false;
			inputAB.Checked = false;
		}

		private double clickPointToBeat(Point p) {
			ScrollAdjuster sa = new ScrollAdjuster();
			sa.BaseRectangle = selectedSequence.SequenceRegion;
			// The reverse flip on y is undone in unscaled coordinates, then scaled again, because
			// pointToBeat removes the scale itself.
			p.Y = scaler.Execute(sa.Adjust(scaler.Restore(p.Y)));

			return pointToBeat(p, selectedSequence);
		}

		private void inputAB_Click(Object sender, EventArgs e) {
			// Cycles through setting A at the current whole beat, then B, then releasing the
			// range.
			double beat = getPlayingProperties().Beat;
			beat = Math.Truncate(beat);
			if (inputAB.Checked) {
				switch (inputAB.Text) {
					case "A-":
						abSetB(beat);
						break;
					case "AB":
						abRelease();
						break;
				}
			} else {
				abSetA(beat);
			}
		}
	}
}
