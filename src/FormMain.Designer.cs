namespace StepViewer {
	partial class FormMain {
		private System.ComponentModel.IContainer components = null;

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAllSequence = new System.Windows.Forms.ToolStripMenuItem();
			this.印刷PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.表示オプション操作パネルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.再生設定ウィンドウToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ステータスバーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.設定OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.色の設定CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveFormBounds = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlScroll = new System.Windows.Forms.Panel();
			this.pboxPointB = new System.Windows.Forms.PictureBox();
			this.pboxPointA = new System.Windows.Forms.PictureBox();
			this.pboxStepImage = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.再生一時停止PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.再生位置をここに設定MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aB再生ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.a設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.b設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.inputSequenceSelector = new System.Windows.Forms.ListBox();
			this.pnlSequenceSelector = new System.Windows.Forms.Panel();
			this.pnlDisplayOption = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.inputDispMeasureLine = new System.Windows.Forms.CheckBox();
			this.inputDispStop = new System.Windows.Forms.CheckBox();
			this.inputDispBpmChange = new System.Windows.Forms.CheckBox();
			this.inputPlayOption_Mine = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.inputFreezeMono = new System.Windows.Forms.CheckBox();
			this.inputPlayOption_Jump = new System.Windows.Forms.ComboBox();
			this.inputPlayOption_Freeze = new System.Windows.Forms.ComboBox();
			this.inputPlayOption_Cut = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.inputPlayOption_Scroll = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.inputPlayOption_Turn = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.inputMeasurePerColumn = new System.Windows.Forms.NumericUpDown();
			this.inputTailAlpha = new System.Windows.Forms.TrackBar();
			this.inputPlayOption_Arrow = new System.Windows.Forms.ComboBox();
			this.inputPlayOption_Speed = new System.Windows.Forms.ComboBox();
			this.inputScale = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblScale = new System.Windows.Forms.Label();
			this.toolBar = new System.Windows.Forms.ToolStrip();
			this.inputOpen = new System.Windows.Forms.ToolStripButton();
			this.inputFileSelector = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.inputSoundSwitch = new System.Windows.Forms.ToolStripButton();
			this.inputPlay = new System.Windows.Forms.ToolStripButton();
			this.inputRewind = new System.Windows.Forms.ToolStripButton();
			this.inputAB = new System.Windows.Forms.ToolStripButton();
			this.inputLoop = new System.Windows.Forms.ToolStripButton();
			this.inputAssistSwitch = new System.Windows.Forms.ToolStripButton();
			this.inputAutoScroll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.lblCurrentBeat = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.lblBpm = new System.Windows.Forms.ToolStripLabel();
			this.inputOpenPlaySetting = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.scoreContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.スコアペースToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.lblSongName = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblSequence = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip.SuspendLayout();
			this.pnlScroll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pboxPointB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxPointA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxStepImage)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.pnlSequenceSelector.SuspendLayout();
			this.pnlDisplayOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputMeasurePerColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputTailAlpha)).BeginInit();
			this.toolBar.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.scoreContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuFile,
			this.表示VToolStripMenuItem,
			this.設定OToolStripMenuItem,
			this.ヘルプHToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(681, 24);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = "menuStrip";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuOpen,
			this.toolStripSeparator1,
			this.menuSave,
			this.menuSaveAllSequence,
			this.印刷PToolStripMenuItem,
			this.toolStripMenuItem1,
			this.終了XToolStripMenuItem});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(70, 20);
			this.menuFile.Text = "ファイル(&F)";
			// 
			// menuOpen
			// 
			this.menuOpen.Name = "menuOpen";
			this.menuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuOpen.Size = new System.Drawing.Size(368, 22);
			this.menuOpen.Text = "ファイル(フォルダ)を開く(&O)...";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(365, 6);
			// 
			// menuSave
			// 
			this.menuSave.Name = "menuSave";
			this.menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuSave.Size = new System.Drawing.Size(368, 22);
			this.menuSave.Text = "画像を保存(&S)...";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAllSequence
			// 
			this.menuSaveAllSequence.Name = "menuSaveAllSequence";
			this.menuSaveAllSequence.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
			| System.Windows.Forms.Keys.S)));
			this.menuSaveAllSequence.Size = new System.Drawing.Size(368, 22);
			this.menuSaveAllSequence.Text = "現在のファイルの全譜面の画像を保存(&A)...";
			this.menuSaveAllSequence.Click += new System.EventHandler(this.menuSaveAllSequence_Click);
			// 
			// 印刷PToolStripMenuItem
			// 
			this.印刷PToolStripMenuItem.Name = "印刷PToolStripMenuItem";
			this.印刷PToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.印刷PToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.印刷PToolStripMenuItem.Text = "印刷(&P)...";
			this.印刷PToolStripMenuItem.Click += new System.EventHandler(this.印刷PToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(365, 6);
			// 
			// 終了XToolStripMenuItem
			// 
			this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
			this.終了XToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.終了XToolStripMenuItem.Size = new System.Drawing.Size(368, 22);
			this.終了XToolStripMenuItem.Text = "終了(&X)";
			this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
			// 
			// 表示VToolStripMenuItem
			// 
			this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.表示オプション操作パネルToolStripMenuItem,
			this.再生設定ウィンドウToolStripMenuItem,
			this.ステータスバーToolStripMenuItem});
			this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
			this.表示VToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.表示VToolStripMenuItem.Text = "表示(&V)";
			// 
			// 表示オプション操作パネルToolStripMenuItem
			// 
			this.表示オプション操作パネルToolStripMenuItem.Checked = true;
			this.表示オプション操作パネルToolStripMenuItem.CheckOnClick = true;
			this.表示オプション操作パネルToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.表示オプション操作パネルToolStripMenuItem.Name = "表示オプション操作パネルToolStripMenuItem";
			this.表示オプション操作パネルToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.表示オプション操作パネルToolStripMenuItem.Text = "表示オプション操作パネル";
			this.表示オプション操作パネルToolStripMenuItem.Click += new System.EventHandler(this.表示オプション操作パネルToolStripMenuItem_Click);
			// 
			// 再生設定ウィンドウToolStripMenuItem
			// 
			this.再生設定ウィンドウToolStripMenuItem.CheckOnClick = true;
			this.再生設定ウィンドウToolStripMenuItem.Name = "再生設定ウィンドウToolStripMenuItem";
			this.再生設定ウィンドウToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.再生設定ウィンドウToolStripMenuItem.Text = "再生設定ウィンドウ";
			this.再生設定ウィンドウToolStripMenuItem.Click += new System.EventHandler(this.inputOpenPlaySetting_Click);
			// 
			// ステータスバーToolStripMenuItem
			// 
			this.ステータスバーToolStripMenuItem.Checked = true;
			this.ステータスバーToolStripMenuItem.CheckOnClick = true;
			this.ステータスバーToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ステータスバーToolStripMenuItem.Name = "ステータスバーToolStripMenuItem";
			this.ステータスバーToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.ステータスバーToolStripMenuItem.Text = "ステータスバー";
			this.ステータスバーToolStripMenuItem.Click += new System.EventHandler(this.ステータスバーToolStripMenuItem_Click);
			// 
			// 設定OToolStripMenuItem
			// 
			this.設定OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.色の設定CToolStripMenuItem,
			this.menuSaveFormBounds});
			this.設定OToolStripMenuItem.Name = "設定OToolStripMenuItem";
			this.設定OToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
			this.設定OToolStripMenuItem.Text = "設定(&O)";
			// 
			// 色の設定CToolStripMenuItem
			// 
			this.色の設定CToolStripMenuItem.Name = "色の設定CToolStripMenuItem";
			this.色の設定CToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
			this.色の設定CToolStripMenuItem.Text = "色とフォントの設定(&C)...";
			this.色の設定CToolStripMenuItem.Click += new System.EventHandler(this.menuConfig_Click);
			// 
			// menuSaveFormBounds
			// 
			this.menuSaveFormBounds.CheckOnClick = true;
			this.menuSaveFormBounds.Name = "menuSaveFormBounds";
			this.menuSaveFormBounds.Size = new System.Drawing.Size(301, 22);
			this.menuSaveFormBounds.Text = "次回起動時にウィンドウ位置とサイズを復元(&W)";
			// 
			// ヘルプHToolStripMenuItem
			// 
			this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.バージョン情報ToolStripMenuItem});
			this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
			this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
			this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// バージョン情報ToolStripMenuItem
			// 
			this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
			this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.バージョン情報ToolStripMenuItem.Text = "バージョン情報(&V)...";
			this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
			// 
			// pnlScroll
			// 
			this.pnlScroll.AutoScroll = true;
			this.pnlScroll.Controls.Add(this.pboxPointB);
			this.pnlScroll.Controls.Add(this.pboxPointA);
			this.pnlScroll.Controls.Add(this.pboxStepImage);
			this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlScroll.Location = new System.Drawing.Point(221, 49);
			this.pnlScroll.Name = "pnlScroll";
			this.pnlScroll.Size = new System.Drawing.Size(460, 332);
			this.pnlScroll.TabIndex = 0;
			this.pnlScroll.SizeChanged += new System.EventHandler(this.pnlScroll_SizeChanged);
			// 
			// pboxPointB
			// 
			this.pboxPointB.BackColor = System.Drawing.Color.Transparent;
			this.pboxPointB.Image = AppResource.ab_b;
			this.pboxPointB.Location = new System.Drawing.Point(28, 65);
			this.pboxPointB.Name = "pboxPointB";
			this.pboxPointB.Size = new System.Drawing.Size(16, 10);
			this.pboxPointB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pboxPointB.TabIndex = 2;
			this.pboxPointB.TabStop = false;
			this.pboxPointB.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxStepImage_Paint);
			this.pboxPointB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDoubleClick);
			this.pboxPointB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDown);
			this.pboxPointB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseMove);
			this.pboxPointB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseUp);
			// 
			// pboxPointA
			// 
			this.pboxPointA.BackColor = System.Drawing.Color.Transparent;
			this.pboxPointA.Image = AppResource.ab_a;
			this.pboxPointA.Location = new System.Drawing.Point(6, 65);
			this.pboxPointA.Name = "pboxPointA";
			this.pboxPointA.Size = new System.Drawing.Size(16, 10);
			this.pboxPointA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pboxPointA.TabIndex = 2;
			this.pboxPointA.TabStop = false;
			this.pboxPointA.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxStepImage_Paint);
			this.pboxPointA.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDoubleClick);
			this.pboxPointA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDown);
			this.pboxPointA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseMove);
			this.pboxPointA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseUp);
			// 
			// pboxStepImage
			// 
			this.pboxStepImage.ContextMenuStrip = this.contextMenuStrip;
			this.pboxStepImage.Location = new System.Drawing.Point(6, 9);
			this.pboxStepImage.Name = "pboxStepImage";
			this.pboxStepImage.Size = new System.Drawing.Size(100, 50);
			this.pboxStepImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pboxStepImage.TabIndex = 2;
			this.pboxStepImage.TabStop = false;
			this.pboxStepImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxStepImage_Paint);
			this.pboxStepImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDoubleClick);
			this.pboxStepImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseDown);
			this.pboxStepImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseMove);
			this.pboxStepImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pboxStepImage_MouseUp);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuSave,
			this.再生一時停止PToolStripMenuItem,
			this.再生位置をここに設定MToolStripMenuItem,
			this.aB再生ToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(201, 92);
			this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
			// 
			// contextMenuSave
			// 
			this.contextMenuSave.Name = "contextMenuSave";
			this.contextMenuSave.Size = new System.Drawing.Size(200, 22);
			this.contextMenuSave.Text = "画像を保存(&S)...";
			this.contextMenuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// 再生一時停止PToolStripMenuItem
			// 
			this.再生一時停止PToolStripMenuItem.Name = "再生一時停止PToolStripMenuItem";
			this.再生一時停止PToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.再生一時停止PToolStripMenuItem.Text = "再生/一時停止(&P)";
			this.再生一時停止PToolStripMenuItem.Click += new System.EventHandler(this.inputPlay_CheckedChanged);
			// 
			// 再生位置をここに設定MToolStripMenuItem
			// 
			this.再生位置をここに設定MToolStripMenuItem.Name = "再生位置をここに設定MToolStripMenuItem";
			this.再生位置をここに設定MToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.再生位置をここに設定MToolStripMenuItem.Text = "再生位置をここに設定(&M)";
			this.再生位置をここに設定MToolStripMenuItem.Click += new System.EventHandler(this.再生位置をここに設定MToolStripMenuItem_Click);
			// 
			// aB再生ToolStripMenuItem
			// 
			this.aB再生ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.a設定ToolStripMenuItem,
			this.b設定ToolStripMenuItem,
			this.解除ToolStripMenuItem});
			this.aB再生ToolStripMenuItem.Name = "aB再生ToolStripMenuItem";
			this.aB再生ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.aB再生ToolStripMenuItem.Text = "&A-B再生";
			// 
			// a設定ToolStripMenuItem
			// 
			this.a設定ToolStripMenuItem.Name = "a設定ToolStripMenuItem";
			this.a設定ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.a設定ToolStripMenuItem.Text = "&A設定";
			this.a設定ToolStripMenuItem.Click += new System.EventHandler(this.a設定ToolStripMenuItem_Click);
			// 
			// b設定ToolStripMenuItem
			// 
			this.b設定ToolStripMenuItem.Name = "b設定ToolStripMenuItem";
			this.b設定ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.b設定ToolStripMenuItem.Text = "&B設定";
			this.b設定ToolStripMenuItem.Click += new System.EventHandler(this.b設定ToolStripMenuItem_Click);
			// 
			// 解除ToolStripMenuItem
			// 
			this.解除ToolStripMenuItem.Name = "解除ToolStripMenuItem";
			this.解除ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.解除ToolStripMenuItem.Text = "解除(&R)";
			this.解除ToolStripMenuItem.Click += new System.EventHandler(this.解除ToolStripMenuItem_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Multiselect = true;
			// 
			// inputSequenceSelector
			// 
			this.inputSequenceSelector.Dock = System.Windows.Forms.DockStyle.Top;
			this.inputSequenceSelector.FormattingEnabled = true;
			this.inputSequenceSelector.ItemHeight = 12;
			this.inputSequenceSelector.Location = new System.Drawing.Point(0, 0);
			this.inputSequenceSelector.Name = "inputSequenceSelector";
			this.inputSequenceSelector.Size = new System.Drawing.Size(221, 112);
			this.inputSequenceSelector.TabIndex = 1;
			this.inputSequenceSelector.SelectedIndexChanged += new System.EventHandler(this.SequenceChanged);
			// 
			// pnlSequenceSelector
			// 
			this.pnlSequenceSelector.Controls.Add(this.pnlDisplayOption);
			this.pnlSequenceSelector.Controls.Add(this.inputSequenceSelector);
			this.pnlSequenceSelector.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSequenceSelector.Location = new System.Drawing.Point(0, 49);
			this.pnlSequenceSelector.Name = "pnlSequenceSelector";
			this.pnlSequenceSelector.Size = new System.Drawing.Size(221, 332);
			this.pnlSequenceSelector.TabIndex = 1;
			// 
			// pnlDisplayOption
			// 
			this.pnlDisplayOption.AutoScroll = true;
			this.pnlDisplayOption.Controls.Add(this.label3);
			this.pnlDisplayOption.Controls.Add(this.inputDispMeasureLine);
			this.pnlDisplayOption.Controls.Add(this.inputDispStop);
			this.pnlDisplayOption.Controls.Add(this.inputDispBpmChange);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Mine);
			this.pnlDisplayOption.Controls.Add(this.label10);
			this.pnlDisplayOption.Controls.Add(this.inputFreezeMono);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Jump);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Freeze);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Cut);
			this.pnlDisplayOption.Controls.Add(this.label9);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Scroll);
			this.pnlDisplayOption.Controls.Add(this.label8);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Turn);
			this.pnlDisplayOption.Controls.Add(this.label7);
			this.pnlDisplayOption.Controls.Add(this.label6);
			this.pnlDisplayOption.Controls.Add(this.label5);
			this.pnlDisplayOption.Controls.Add(this.inputMeasurePerColumn);
			this.pnlDisplayOption.Controls.Add(this.inputTailAlpha);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Arrow);
			this.pnlDisplayOption.Controls.Add(this.inputPlayOption_Speed);
			this.pnlDisplayOption.Controls.Add(this.inputScale);
			this.pnlDisplayOption.Controls.Add(this.label1);
			this.pnlDisplayOption.Controls.Add(this.label4);
			this.pnlDisplayOption.Controls.Add(this.lblSpeed);
			this.pnlDisplayOption.Controls.Add(this.label2);
			this.pnlDisplayOption.Controls.Add(this.lblScale);
			this.pnlDisplayOption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDisplayOption.Location = new System.Drawing.Point(0, 112);
			this.pnlDisplayOption.Name = "pnlDisplayOption";
			this.pnlDisplayOption.Size = new System.Drawing.Size(221, 220);
			this.pnlDisplayOption.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 12);
			this.label3.TabIndex = 22;
			this.label3.Text = "フリーズ末尾透明度";
			// 
			// inputDispMeasureLine
			// 
			this.inputDispMeasureLine.AutoSize = true;
			this.inputDispMeasureLine.Location = new System.Drawing.Point(12, 314);
			this.inputDispMeasureLine.Name = "inputDispMeasureLine";
			this.inputDispMeasureLine.Size = new System.Drawing.Size(60, 16);
			this.inputDispMeasureLine.TabIndex = 16;
			this.inputDispMeasureLine.Text = "小節線";
			this.inputDispMeasureLine.UseVisualStyleBackColor = true;
			this.inputDispMeasureLine.CheckedChanged += new System.EventHandler(this.inputDispMeasureLine_CheckedChanged);
			// 
			// inputDispStop
			// 
			this.inputDispStop.AutoSize = true;
			this.inputDispStop.Location = new System.Drawing.Point(90, 292);
			this.inputDispStop.Name = "inputDispStop";
			this.inputDispStop.Size = new System.Drawing.Size(48, 16);
			this.inputDispStop.TabIndex = 15;
			this.inputDispStop.Text = "停止";
			this.inputDispStop.UseVisualStyleBackColor = true;
			this.inputDispStop.CheckedChanged += new System.EventHandler(this.inputDispStop_CheckedChanged);
			// 
			// inputDispBpmChange
			// 
			this.inputDispBpmChange.AutoSize = true;
			this.inputDispBpmChange.Location = new System.Drawing.Point(12, 292);
			this.inputDispBpmChange.Name = "inputDispBpmChange";
			this.inputDispBpmChange.Size = new System.Drawing.Size(72, 16);
			this.inputDispBpmChange.TabIndex = 14;
			this.inputDispBpmChange.Text = "BPM変化";
			this.inputDispBpmChange.UseVisualStyleBackColor = true;
			this.inputDispBpmChange.CheckedChanged += new System.EventHandler(this.inputDispBpmChange_CheckedChanged);
			// 
			// inputPlayOption_Mine
			// 
			this.inputPlayOption_Mine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Mine.FormattingEnabled = true;
			this.inputPlayOption_Mine.Location = new System.Drawing.Point(52, 266);
			this.inputPlayOption_Mine.Name = "inputPlayOption_Mine";
			this.inputPlayOption_Mine.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Mine.TabIndex = 13;
			this.inputPlayOption_Mine.SelectedValueChanged += new System.EventHandler(this.PlayOption_MineChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 269);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 12);
			this.label10.TabIndex = 21;
			this.label10.Text = "Mine";
			// 
			// inputFreezeMono
			// 
			this.inputFreezeMono.AutoSize = true;
			this.inputFreezeMono.Location = new System.Drawing.Point(151, 216);
			this.inputFreezeMono.Name = "inputFreezeMono";
			this.inputFreezeMono.Size = new System.Drawing.Size(48, 16);
			this.inputFreezeMono.TabIndex = 11;
			this.inputFreezeMono.Text = "単色";
			this.inputFreezeMono.UseVisualStyleBackColor = true;
			this.inputFreezeMono.CheckedChanged += new System.EventHandler(this.inputFreezeMono_CheckedChanged);
			// 
			// inputPlayOption_Jump
			// 
			this.inputPlayOption_Jump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Jump.FormattingEnabled = true;
			this.inputPlayOption_Jump.Location = new System.Drawing.Point(52, 240);
			this.inputPlayOption_Jump.Name = "inputPlayOption_Jump";
			this.inputPlayOption_Jump.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Jump.TabIndex = 12;
			this.inputPlayOption_Jump.SelectedValueChanged += new System.EventHandler(this.PlayOption_JumpChanged);
			// 
			// inputPlayOption_Freeze
			// 
			this.inputPlayOption_Freeze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Freeze.FormattingEnabled = true;
			this.inputPlayOption_Freeze.Location = new System.Drawing.Point(52, 214);
			this.inputPlayOption_Freeze.Name = "inputPlayOption_Freeze";
			this.inputPlayOption_Freeze.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Freeze.TabIndex = 10;
			this.inputPlayOption_Freeze.SelectedValueChanged += new System.EventHandler(this.PlayOption_FreezeChanged);
			// 
			// inputPlayOption_Cut
			// 
			this.inputPlayOption_Cut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Cut.FormattingEnabled = true;
			this.inputPlayOption_Cut.Location = new System.Drawing.Point(52, 188);
			this.inputPlayOption_Cut.Name = "inputPlayOption_Cut";
			this.inputPlayOption_Cut.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Cut.TabIndex = 9;
			this.inputPlayOption_Cut.SelectedValueChanged += new System.EventHandler(this.PlayOption_CutChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 243);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 12);
			this.label9.TabIndex = 19;
			this.label9.Text = "Jump";
			// 
			// inputPlayOption_Scroll
			// 
			this.inputPlayOption_Scroll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Scroll.FormattingEnabled = true;
			this.inputPlayOption_Scroll.Location = new System.Drawing.Point(52, 136);
			this.inputPlayOption_Scroll.Name = "inputPlayOption_Scroll";
			this.inputPlayOption_Scroll.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Scroll.TabIndex = 7;
			this.inputPlayOption_Scroll.SelectedValueChanged += new System.EventHandler(this.PlayOption_ScrollChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 217);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(39, 12);
			this.label8.TabIndex = 17;
			this.label8.Text = "Freeze";
			// 
			// inputPlayOption_Turn
			// 
			this.inputPlayOption_Turn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Turn.FormattingEnabled = true;
			this.inputPlayOption_Turn.Location = new System.Drawing.Point(52, 110);
			this.inputPlayOption_Turn.Name = "inputPlayOption_Turn";
			this.inputPlayOption_Turn.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Turn.TabIndex = 6;
			this.inputPlayOption_Turn.SelectedValueChanged += new System.EventHandler(this.PlayOption_TurnChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 191);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(23, 12);
			this.label7.TabIndex = 15;
			this.label7.Text = "Cut";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "Scroll";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 113);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 12);
			this.label5.TabIndex = 9;
			this.label5.Text = "Turn";
			// 
			// inputMeasurePerColumn
			// 
			this.inputMeasurePerColumn.Location = new System.Drawing.Point(151, 29);
			this.inputMeasurePerColumn.Maximum = new decimal(new int[] {
			9999,
			0,
			0,
			0});
			this.inputMeasurePerColumn.Name = "inputMeasurePerColumn";
			this.inputMeasurePerColumn.Size = new System.Drawing.Size(48, 19);
			this.inputMeasurePerColumn.TabIndex = 3;
			this.inputMeasurePerColumn.TextChanged += new System.EventHandler(this.MeasurePerColumnChanged);
			// 
			// inputTailAlpha
			// 
			this.inputTailAlpha.AutoSize = false;
			this.inputTailAlpha.LargeChange = 2;
			this.inputTailAlpha.Location = new System.Drawing.Point(108, 54);
			this.inputTailAlpha.Name = "inputTailAlpha";
			this.inputTailAlpha.Size = new System.Drawing.Size(91, 24);
			this.inputTailAlpha.TabIndex = 4;
			this.inputTailAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
			this.inputTailAlpha.Scroll += new System.EventHandler(this.TailAlphaChanged);
			// 
			// inputPlayOption_Arrow
			// 
			this.inputPlayOption_Arrow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputPlayOption_Arrow.FormattingEnabled = true;
			this.inputPlayOption_Arrow.Location = new System.Drawing.Point(52, 162);
			this.inputPlayOption_Arrow.Name = "inputPlayOption_Arrow";
			this.inputPlayOption_Arrow.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Arrow.TabIndex = 8;
			this.inputPlayOption_Arrow.SelectedValueChanged += new System.EventHandler(this.PlayOption_ArrowChanged);
			// 
			// inputPlayOption_Speed
			// 
			this.inputPlayOption_Speed.FormattingEnabled = true;
			this.inputPlayOption_Speed.Location = new System.Drawing.Point(52, 84);
			this.inputPlayOption_Speed.Name = "inputPlayOption_Speed";
			this.inputPlayOption_Speed.Size = new System.Drawing.Size(93, 20);
			this.inputPlayOption_Speed.TabIndex = 5;
			this.inputPlayOption_Speed.TextChanged += new System.EventHandler(this.PlayOption_SpeedChanged);
			// 
			// inputScale
			// 
			this.inputScale.FormattingEnabled = true;
			this.inputScale.Items.AddRange(new object[] {
			"全体表示",
			"200",
			"150",
			"100",
			"75",
			"50",
			"25"});
			this.inputScale.Location = new System.Drawing.Point(52, 3);
			this.inputScale.Name = "inputScale";
			this.inputScale.Size = new System.Drawing.Size(107, 20);
			this.inputScale.TabIndex = 2;
			this.inputScale.TextChanged += new System.EventHandler(this.ScaleChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(142, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "折り返し小節数(0で無制限)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 165);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 13;
			this.label4.Text = "Arrow";
			// 
			// lblSpeed
			// 
			this.lblSpeed.AutoSize = true;
			this.lblSpeed.Location = new System.Drawing.Point(12, 87);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(36, 12);
			this.lblSpeed.TabIndex = 7;
			this.lblSpeed.Text = "Speed";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(165, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(11, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "%";
			// 
			// lblScale
			// 
			this.lblScale.AutoSize = true;
			this.lblScale.Location = new System.Drawing.Point(3, 6);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(43, 12);
			this.lblScale.TabIndex = 0;
			this.lblScale.Text = "スケール";
			// 
			// toolBar
			// 
			this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.inputOpen,
			this.inputFileSelector,
			this.toolStripSeparator2,
			this.inputSoundSwitch,
			this.inputPlay,
			this.inputRewind,
			this.inputAB,
			this.inputLoop,
			this.inputAssistSwitch,
			this.inputAutoScroll,
			this.toolStripSeparator3,
			this.lblCurrentBeat,
			this.toolStripSeparator4,
			this.lblBpm,
			this.inputOpenPlaySetting});
			this.toolBar.Location = new System.Drawing.Point(0, 24);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(681, 25);
			this.toolBar.TabIndex = 3;
			this.toolBar.Text = "toolStrip1";
			// 
			// inputOpen
			// 
			this.inputOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputOpen.Image = ((System.Drawing.Image)(resources.GetObject("inputOpen.Image")));
			this.inputOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputOpen.Name = "inputOpen";
			this.inputOpen.Size = new System.Drawing.Size(23, 22);
			this.inputOpen.Text = "ファイル(フォルダ)を開く";
			this.inputOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// inputFileSelector
			// 
			this.inputFileSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputFileSelector.Name = "inputFileSelector";
			this.inputFileSelector.Size = new System.Drawing.Size(100, 25);
			this.inputFileSelector.SelectedIndexChanged += new System.EventHandler(this.FileChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// inputSoundSwitch
			// 
			this.inputSoundSwitch.Checked = true;
			this.inputSoundSwitch.CheckOnClick = true;
			this.inputSoundSwitch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inputSoundSwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.inputSoundSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputSoundSwitch.Name = "inputSoundSwitch";
			this.inputSoundSwitch.Size = new System.Drawing.Size(23, 22);
			this.inputSoundSwitch.Text = "♪";
			this.inputSoundSwitch.ToolTipText = "音楽再生on/off";
			this.inputSoundSwitch.CheckedChanged += new System.EventHandler(this.inputPlay_CheckedChanged);
			this.inputSoundSwitch.Click += new System.EventHandler(this.inputSoundSwitch_Click);
			// 
			// inputPlay
			// 
			this.inputPlay.CheckOnClick = true;
			this.inputPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputPlay.Image = ((System.Drawing.Image)(resources.GetObject("inputPlay.Image")));
			this.inputPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputPlay.Name = "inputPlay";
			this.inputPlay.Size = new System.Drawing.Size(23, 22);
			this.inputPlay.Text = "再生/一時停止";
			this.inputPlay.CheckedChanged += new System.EventHandler(this.inputPlay_CheckedChanged);
			// 
			// inputRewind
			// 
			this.inputRewind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputRewind.Image = ((System.Drawing.Image)(resources.GetObject("inputRewind.Image")));
			this.inputRewind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputRewind.Name = "inputRewind";
			this.inputRewind.Size = new System.Drawing.Size(23, 22);
			this.inputRewind.Text = "先頭に移動";
			this.inputRewind.Click += new System.EventHandler(this.inputRewind_Click);
			// 
			// inputAB
			// 
			this.inputAB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.inputAB.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputAB.Name = "inputAB";
			this.inputAB.Size = new System.Drawing.Size(27, 22);
			this.inputAB.Text = "AB";
			this.inputAB.ToolTipText = "A-B再生設定(A設定-B設定-解除)";
			this.inputAB.Click += new System.EventHandler(this.inputAB_Click);
			// 
			// inputLoop
			// 
			this.inputLoop.Checked = true;
			this.inputLoop.CheckOnClick = true;
			this.inputLoop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inputLoop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputLoop.Image = ((System.Drawing.Image)(resources.GetObject("inputLoop.Image")));
			this.inputLoop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputLoop.Name = "inputLoop";
			this.inputLoop.Size = new System.Drawing.Size(23, 22);
			this.inputLoop.Text = "ループ";
			// 
			// inputAssistSwitch
			// 
			this.inputAssistSwitch.Checked = true;
			this.inputAssistSwitch.CheckOnClick = true;
			this.inputAssistSwitch.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inputAssistSwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputAssistSwitch.Image = ((System.Drawing.Image)(resources.GetObject("inputAssistSwitch.Image")));
			this.inputAssistSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputAssistSwitch.Name = "inputAssistSwitch";
			this.inputAssistSwitch.Size = new System.Drawing.Size(23, 22);
			this.inputAssistSwitch.ToolTipText = "アシストon/off";
			this.inputAssistSwitch.Click += new System.EventHandler(this.inputAssistSwitch_Click);
			// 
			// inputAutoScroll
			// 
			this.inputAutoScroll.Checked = true;
			this.inputAutoScroll.CheckOnClick = true;
			this.inputAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.inputAutoScroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.inputAutoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputAutoScroll.Name = "inputAutoScroll";
			this.inputAutoScroll.Size = new System.Drawing.Size(23, 22);
			this.inputAutoScroll.Text = "追";
			this.inputAutoScroll.ToolTipText = "再生中自動スクロール";
			this.inputAutoScroll.Click += new System.EventHandler(this.inputAssistSwitch_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// lblCurrentBeat
			// 
			this.lblCurrentBeat.AutoSize = false;
			this.lblCurrentBeat.Name = "lblCurrentBeat";
			this.lblCurrentBeat.Size = new System.Drawing.Size(103, 22);
			this.lblCurrentBeat.Text = "000 : 0.0 - 0.00s";
			this.lblCurrentBeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// lblBpm
			// 
			this.lblBpm.AutoSize = false;
			this.lblBpm.Name = "lblBpm";
			this.lblBpm.Size = new System.Drawing.Size(110, 22);
			this.lblBpm.Text = "BPM 000.0000";
			this.lblBpm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inputOpenPlaySetting
			// 
			this.inputOpenPlaySetting.CheckOnClick = true;
			this.inputOpenPlaySetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.inputOpenPlaySetting.Image = AppResource.setting;
			this.inputOpenPlaySetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.inputOpenPlaySetting.Name = "inputOpenPlaySetting";
			this.inputOpenPlaySetting.Size = new System.Drawing.Size(23, 22);
			this.inputOpenPlaySetting.Text = "再生設定";
			this.inputOpenPlaySetting.Click += new System.EventHandler(this.inputOpenPlaySetting_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.Color.Black;
			this.statusStrip.ContextMenuStrip = this.scoreContextMenuStrip;
			this.statusStrip.Font = new System.Drawing.Font("Meiryo UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.statusStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblSongName,
			this.lblSequence});
			this.statusStrip.Location = new System.Drawing.Point(0, 381);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(681, 22);
			this.statusStrip.TabIndex = 4;
			this.statusStrip.Text = "statusStrip1";
			// 
			// scoreContextMenuStrip
			// 
			this.scoreContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.スコアペースToolStripMenuItem,
			this.toolStripMenuItem2,
			this.toolStripMenuItem4,
			this.toolStripMenuItem5,
			this.toolStripMenuItem6,
			this.toolStripMenuItem7,
			this.toolStripMenuItem8,
			this.toolStripMenuItem9,
			this.toolStripMenuItem10});
			this.scoreContextMenuStrip.Name = "contextMenuStrip";
			this.scoreContextMenuStrip.Size = new System.Drawing.Size(153, 208);
			// 
			// スコアペースToolStripMenuItem
			// 
			this.スコアペースToolStripMenuItem.Name = "スコアペースToolStripMenuItem";
			this.スコアペースToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.スコアペースToolStripMenuItem.Text = "スコアペース";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Checked = true;
			this.toolStripMenuItem4.CheckOnClick = true;
			this.toolStripMenuItem4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem4.Text = "100%";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.CheckOnClick = true;
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem5.Text = "99%";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.CheckOnClick = true;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem6.Text = "95%";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.CheckOnClick = true;
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem7.Text = "90%";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.CheckOnClick = true;
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem8.Text = "80%";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.CheckOnClick = true;
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem9.Text = "70%";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.CheckOnClick = true;
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem10.Text = "50%";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// lblSongName
			// 
			this.lblSongName.BackColor = System.Drawing.Color.Transparent;
			this.lblSongName.ForeColor = System.Drawing.Color.White;
			this.lblSongName.Name = "lblSongName";
			this.lblSongName.Size = new System.Drawing.Size(0, 17);
			this.lblSongName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSequence
			// 
			this.lblSequence.BackColor = System.Drawing.Color.Transparent;
			this.lblSequence.ForeColor = System.Drawing.Color.White;
			this.lblSequence.Name = "lblSequence";
			this.lblSequence.Size = new System.Drawing.Size(666, 17);
			this.lblSequence.Spring = true;
			this.lblSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 403);
			this.Controls.Add(this.pnlScroll);
			this.Controls.Add(this.pnlSequenceSelector);
			this.Controls.Add(this.toolBar);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.statusStrip);
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "FormMain";
			this.Text = "StepViewer";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormClosed);
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.pnlScroll.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pboxPointB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxPointA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxStepImage)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.pnlSequenceSelector.ResumeLayout(false);
			this.pnlDisplayOption.ResumeLayout(false);
			this.pnlDisplayOption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputMeasurePerColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputTailAlpha)).EndInit();
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.scoreContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.Panel pnlScroll;
		private System.Windows.Forms.PictureBox pboxStepImage;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem menuSaveAllSequence;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem contextMenuSave;
		private System.Windows.Forms.ToolStripMenuItem 設定OToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem menuSaveFormBounds;
		private System.Windows.Forms.ToolStripMenuItem 色の設定CToolStripMenuItem;
		private System.Windows.Forms.ListBox inputSequenceSelector;
		private System.Windows.Forms.Panel pnlSequenceSelector;
		private System.Windows.Forms.Panel pnlDisplayOption;
		internal System.Windows.Forms.ComboBox inputPlayOption_Cut;
		internal System.Windows.Forms.ComboBox inputPlayOption_Scroll;
		internal System.Windows.Forms.ComboBox inputPlayOption_Turn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.NumericUpDown inputMeasurePerColumn;
		internal System.Windows.Forms.TrackBar inputTailAlpha;
		internal System.Windows.Forms.ComboBox inputPlayOption_Arrow;
		internal System.Windows.Forms.ComboBox inputPlayOption_Speed;
		internal System.Windows.Forms.ComboBox inputScale;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblScale;
		internal System.Windows.Forms.ComboBox inputPlayOption_Jump;
		internal System.Windows.Forms.ComboBox inputPlayOption_Freeze;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 表示オプション操作パネルToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ToolStripButton inputOpen;
		private System.Windows.Forms.ToolStripButton inputRewind;
		private System.Windows.Forms.ToolStripButton inputPlay;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel lblCurrentBeat;
		private System.Windows.Forms.ToolStripLabel lblBpm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton inputLoop;
		private System.Windows.Forms.ToolStripMenuItem 印刷PToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton inputSoundSwitch;
		private System.Windows.Forms.ToolStripMenuItem 再生一時停止PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 再生位置をここに設定MToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox inputFileSelector;
		private System.Windows.Forms.ToolStripButton inputAssistSwitch;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
		private System.Windows.Forms.CheckBox inputFreezeMono;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aB再生ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem a設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem b設定ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 解除ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton inputAB;
		private System.Windows.Forms.ToolStripButton inputAutoScroll;
		private System.Windows.Forms.PictureBox pboxPointA;
		private System.Windows.Forms.PictureBox pboxPointB;
		internal System.Windows.Forms.ToolStripButton inputOpenPlaySetting;
		internal System.Windows.Forms.ToolStripMenuItem 再生設定ウィンドウToolStripMenuItem;
		private System.Windows.Forms.CheckBox inputDispMeasureLine;
		private System.Windows.Forms.CheckBox inputDispStop;
		private System.Windows.Forms.CheckBox inputDispBpmChange;
		internal System.Windows.Forms.ComboBox inputPlayOption_Mine;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolStripStatusLabel lblSequence;
		private System.Windows.Forms.ToolStripStatusLabel lblSongName;
		private System.Windows.Forms.ToolStripMenuItem ステータスバーToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip scoreContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem スコアペースToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
	}
}
