namespace StepViewer
{
    partial class FormPlayOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btnDefault = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.inputAssistOffset = new System.Windows.Forms.NumericUpDown();
            this.inputGlobalOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.inputTempoWithoutPitch = new System.Windows.Forms.CheckBox();
            this.inputAssistVolume = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.inputSongOffset = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.inputAssistBeatSpan = new System.Windows.Forms.ComboBox();
            this.inputAssistNote = new System.Windows.Forms.CheckBox();
            this.inputAssistBeat = new System.Windows.Forms.CheckBox();
            this.inputAssistMine = new System.Windows.Forms.CheckBox();
            this.inputAssistBeatTopLouder = new System.Windows.Forms.CheckBox();
            this.inputAssistJumpLouder = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.inputAssistOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGlobalOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAssistVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSongOffset)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDefault.Location = new System.Drawing.Point(12, 232);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(104, 23);
            this.btnDefault.TabIndex = 5;
            this.btnDefault.Text = "標準設定に戻す";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // fontDialog
            // 
            this.fontDialog.Color = System.Drawing.SystemColors.ControlText;
            // 
            // inputAssistOffset
            // 
            this.inputAssistOffset.DecimalPlaces = 3;
            this.inputAssistOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.inputAssistOffset.Location = new System.Drawing.Point(107, 117);
            this.inputAssistOffset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.inputAssistOffset.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.inputAssistOffset.Name = "inputAssistOffset";
            this.inputAssistOffset.Size = new System.Drawing.Size(70, 19);
            this.inputAssistOffset.TabIndex = 8;
            this.inputAssistOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.inputAssistOffset.TextChanged += new System.EventHandler(this.inputAssistOffset_TextChanged);
            // 
            // inputGlobalOffset
            // 
            this.inputGlobalOffset.DecimalPlaces = 3;
            this.inputGlobalOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.inputGlobalOffset.Location = new System.Drawing.Point(169, 12);
            this.inputGlobalOffset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.inputGlobalOffset.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.inputGlobalOffset.Name = "inputGlobalOffset";
            this.inputGlobalOffset.Size = new System.Drawing.Size(70, 19);
            this.inputGlobalOffset.TabIndex = 1;
            this.inputGlobalOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.inputGlobalOffset.TextChanged += new System.EventHandler(this.inputGlobalOffset_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "曲再生位置オフセット(共通)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "再生位置オフセット";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(245, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(188, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "(曲が判定帯より遅いと感じたら増やす)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(184, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "(音が遅いと感じたら増やす)";
            // 
            // inputTempoWithoutPitch
            // 
            this.inputTempoWithoutPitch.AutoSize = true;
            this.inputTempoWithoutPitch.Location = new System.Drawing.Point(14, 62);
            this.inputTempoWithoutPitch.Name = "inputTempoWithoutPitch";
            this.inputTempoWithoutPitch.Size = new System.Drawing.Size(260, 16);
            this.inputTempoWithoutPitch.TabIndex = 3;
            this.inputTempoWithoutPitch.Text = "曲の再生速度を変更しても、曲の音程を維持する";
            this.inputTempoWithoutPitch.UseVisualStyleBackColor = true;
            this.inputTempoWithoutPitch.CheckedChanged += new System.EventHandler(this.inputTempoWithoutPitch_CheckedChanged);
            // 
            // inputAssistVolume
            // 
            this.inputAssistVolume.AutoSize = false;
            this.inputAssistVolume.LargeChange = 10;
            this.inputAssistVolume.Location = new System.Drawing.Point(131, 87);
            this.inputAssistVolume.Maximum = 100;
            this.inputAssistVolume.Name = "inputAssistVolume";
            this.inputAssistVolume.Size = new System.Drawing.Size(99, 24);
            this.inputAssistVolume.TabIndex = 7;
            this.inputAssistVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.inputAssistVolume.ValueChanged += new System.EventHandler(this.inputAssistVolume_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "音量(曲音量に対する%)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(245, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "※保存されません";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(151, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "曲再生位置オフセット(曲固有)";
            // 
            // inputSongOffset
            // 
            this.inputSongOffset.DecimalPlaces = 3;
            this.inputSongOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.inputSongOffset.Location = new System.Drawing.Point(169, 37);
            this.inputSongOffset.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.inputSongOffset.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.inputSongOffset.Name = "inputSongOffset";
            this.inputSongOffset.Size = new System.Drawing.Size(70, 19);
            this.inputSongOffset.TabIndex = 2;
            this.inputSongOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.inputSongOffset.TextChanged += new System.EventHandler(this.inputSongOffset_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(366, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.inputAssistBeatSpan);
            this.groupBox1.Controls.Add(this.inputAssistNote);
            this.groupBox1.Controls.Add(this.inputAssistBeat);
            this.groupBox1.Controls.Add(this.inputAssistMine);
            this.groupBox1.Controls.Add(this.inputAssistBeatTopLouder);
            this.groupBox1.Controls.Add(this.inputAssistJumpLouder);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.inputAssistVolume);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.inputAssistOffset);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 84);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 142);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "アシスト音";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(131, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "分刻み";
            // 
            // inputAssistBeatSpan
            // 
            this.inputAssistBeatSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputAssistBeatSpan.FormattingEnabled = true;
            this.inputAssistBeatSpan.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "6",
            "8",
            "12",
            "16"});
            this.inputAssistBeatSpan.Location = new System.Drawing.Point(89, 16);
            this.inputAssistBeatSpan.Name = "inputAssistBeatSpan";
            this.inputAssistBeatSpan.Size = new System.Drawing.Size(36, 20);
            this.inputAssistBeatSpan.TabIndex = 2;
            this.inputAssistBeatSpan.SelectedIndexChanged += new System.EventHandler(this.inputAssistBeatSpan_SelectedIndexChanged);
            // 
            // inputAssistNote
            // 
            this.inputAssistNote.AutoSize = true;
            this.inputAssistNote.Location = new System.Drawing.Point(6, 40);
            this.inputAssistNote.Name = "inputAssistNote";
            this.inputAssistNote.Size = new System.Drawing.Size(50, 16);
            this.inputAssistNote.TabIndex = 4;
            this.inputAssistNote.Text = "ノート";
            this.inputAssistNote.UseVisualStyleBackColor = true;
            this.inputAssistNote.CheckedChanged += new System.EventHandler(this.inputAssistNote_CheckedChanged);
            // 
            // inputAssistBeat
            // 
            this.inputAssistBeat.AutoSize = true;
            this.inputAssistBeat.Location = new System.Drawing.Point(6, 18);
            this.inputAssistBeat.Name = "inputAssistBeat";
            this.inputAssistBeat.Size = new System.Drawing.Size(77, 16);
            this.inputAssistBeat.TabIndex = 1;
            this.inputAssistBeat.Text = "メトロノーム";
            this.inputAssistBeat.UseVisualStyleBackColor = true;
            this.inputAssistBeat.CheckedChanged += new System.EventHandler(this.inputAssistBeat_CheckedChanged);
            // 
            // inputAssistMine
            // 
            this.inputAssistMine.AutoSize = true;
            this.inputAssistMine.Location = new System.Drawing.Point(6, 62);
            this.inputAssistMine.Name = "inputAssistMine";
            this.inputAssistMine.Size = new System.Drawing.Size(71, 16);
            this.inputAssistMine.TabIndex = 6;
            this.inputAssistMine.Text = "Mine(SA)";
            this.inputAssistMine.UseVisualStyleBackColor = true;
            this.inputAssistMine.CheckedChanged += new System.EventHandler(this.inputAssistMine_CheckedChanged);
            // 
            // inputAssistBeatTopLouder
            // 
            this.inputAssistBeatTopLouder.AutoSize = true;
            this.inputAssistBeatTopLouder.Location = new System.Drawing.Point(177, 18);
            this.inputAssistBeatTopLouder.Name = "inputAssistBeatTopLouder";
            this.inputAssistBeatTopLouder.Size = new System.Drawing.Size(133, 16);
            this.inputAssistBeatTopLouder.TabIndex = 3;
            this.inputAssistBeatTopLouder.Text = "1拍目を大きめに鳴らす";
            this.inputAssistBeatTopLouder.UseVisualStyleBackColor = true;
            this.inputAssistBeatTopLouder.CheckedChanged += new System.EventHandler(this.inputAssistBeatTopLouder_CheckedChanged);
            // 
            // inputAssistJumpLouder
            // 
            this.inputAssistJumpLouder.AutoSize = true;
            this.inputAssistJumpLouder.Location = new System.Drawing.Point(62, 40);
            this.inputAssistJumpLouder.Name = "inputAssistJumpLouder";
            this.inputAssistJumpLouder.Size = new System.Drawing.Size(163, 16);
            this.inputAssistJumpLouder.TabIndex = 5;
            this.inputAssistJumpLouder.Text = "Jump(同時)を大きめに慣らす";
            this.inputAssistJumpLouder.UseVisualStyleBackColor = true;
            this.inputAssistJumpLouder.CheckedChanged += new System.EventHandler(this.inputAssistJumpLouder_CheckedChanged);
            // 
            // FormPlayOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 267);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.inputSongOffset);
            this.Controls.Add(this.inputTempoWithoutPitch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.inputGlobalOffset);
            this.Controls.Add(this.btnDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormPlayOption";
            this.ShowInTaskbar = false;
            this.Text = "再生設定";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPlayOption_FormClosing);
            this.Load += new System.EventHandler(this.FormPlayOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.inputAssistOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGlobalOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputAssistVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSongOffset)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.FontDialog fontDialog;
        internal System.Windows.Forms.NumericUpDown inputAssistOffset;
        internal System.Windows.Forms.NumericUpDown inputGlobalOffset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox inputTempoWithoutPitch;
        internal System.Windows.Forms.TrackBar inputAssistVolume;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.NumericUpDown inputSongOffset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox inputAssistBeat;
        private System.Windows.Forms.CheckBox inputAssistMine;
        private System.Windows.Forms.CheckBox inputAssistJumpLouder;
        private System.Windows.Forms.CheckBox inputAssistNote;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox inputAssistBeatSpan;
        private System.Windows.Forms.CheckBox inputAssistBeatTopLouder;
    }
}
