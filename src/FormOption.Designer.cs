namespace StepViewer {

	partial class FormOption {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.inputD4Border = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.inputD8Border = new System.Windows.Forms.Button();
			this.inputD12Border = new System.Windows.Forms.Button();
			this.inputD16Border = new System.Windows.Forms.Button();
			this.inputD24Border = new System.Windows.Forms.Button();
			this.inputD32Border = new System.Windows.Forms.Button();
			this.inputD48Border = new System.Windows.Forms.Button();
			this.inputD64Border = new System.Windows.Forms.Button();
			this.inputUnknownBorder = new System.Windows.Forms.Button();
			this.inputUnknownGround = new System.Windows.Forms.Button();
			this.inputD64Ground = new System.Windows.Forms.Button();
			this.inputD48Ground = new System.Windows.Forms.Button();
			this.inputD32Ground = new System.Windows.Forms.Button();
			this.inputD24Ground = new System.Windows.Forms.Button();
			this.inputD16Ground = new System.Windows.Forms.Button();
			this.inputD12Ground = new System.Windows.Forms.Button();
			this.inputD8Ground = new System.Windows.Forms.Button();
			this.inputD4Ground = new System.Windows.Forms.Button();
			this.inputMeasure = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.inputOddBeat = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.inputEvenBeat = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.inputBPMChange = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.inputStop = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.inputPhase1Border = new System.Windows.Forms.Button();
			this.inputPhase2Border = new System.Windows.Forms.Button();
			this.inputPhase3Border = new System.Windows.Forms.Button();
			this.inputPhase4Border = new System.Windows.Forms.Button();
			this.inputPhase4Ground = new System.Windows.Forms.Button();
			this.inputPhase3Ground = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.inputPhase2Ground = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.inputPhase1Ground = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.inputFreezeBorder = new System.Windows.Forms.Button();
			this.inputRollBorder = new System.Windows.Forms.Button();
			this.inputMineBorder = new System.Windows.Forms.Button();
			this.inputMineGround = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.inputRollGround = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.inputFreezeGround = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnDefault = new System.Windows.Forms.Button();
			this.inputCanvas = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.inputJudgeBelt = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.inputMeasureText = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.inputHeaderText = new System.Windows.Forms.Button();
			this.label25 = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.inputHeaderTextFont = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.inputJudgeBeltAlpha = new System.Windows.Forms.TrackBar();
			this.label26 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.inputJudgeBeltAlpha ) ).BeginInit();
			this.SuspendLayout();
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// inputD4Border
			// 
			this.inputD4Border.Location = new System.Drawing.Point( 48, 18 );
			this.inputD4Border.Name = "inputD4Border";
			this.inputD4Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD4Border.TabIndex = 1;
			this.inputD4Border.UseVisualStyleBackColor = false;
			this.inputD4Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 19, 23 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 23, 12 );
			this.label1.TabIndex = 1;
			this.label1.Text = "4分";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 19, 51 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 23, 12 );
			this.label2.TabIndex = 1;
			this.label2.Text = "8分";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 13, 79 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 29, 12 );
			this.label3.TabIndex = 1;
			this.label3.Text = "12分";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 13, 107 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 29, 12 );
			this.label4.TabIndex = 1;
			this.label4.Text = "16分";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point( 13, 135 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 29, 12 );
			this.label5.TabIndex = 1;
			this.label5.Text = "24分";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 13, 163 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 29, 12 );
			this.label6.TabIndex = 1;
			this.label6.Text = "32分";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point( 13, 191 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 29, 12 );
			this.label7.TabIndex = 1;
			this.label7.Text = "48分";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point( 13, 219 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 29, 12 );
			this.label8.TabIndex = 1;
			this.label8.Text = "64分";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point( 6, 247 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 36, 12 );
			this.label9.TabIndex = 1;
			this.label9.Text = "その他";
			// 
			// inputD8Border
			// 
			this.inputD8Border.Location = new System.Drawing.Point( 48, 46 );
			this.inputD8Border.Name = "inputD8Border";
			this.inputD8Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD8Border.TabIndex = 3;
			this.inputD8Border.UseVisualStyleBackColor = false;
			this.inputD8Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD12Border
			// 
			this.inputD12Border.Location = new System.Drawing.Point( 48, 74 );
			this.inputD12Border.Name = "inputD12Border";
			this.inputD12Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD12Border.TabIndex = 5;
			this.inputD12Border.UseVisualStyleBackColor = false;
			this.inputD12Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD16Border
			// 
			this.inputD16Border.Location = new System.Drawing.Point( 48, 102 );
			this.inputD16Border.Name = "inputD16Border";
			this.inputD16Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD16Border.TabIndex = 7;
			this.inputD16Border.UseVisualStyleBackColor = false;
			this.inputD16Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD24Border
			// 
			this.inputD24Border.Location = new System.Drawing.Point( 48, 130 );
			this.inputD24Border.Name = "inputD24Border";
			this.inputD24Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD24Border.TabIndex = 9;
			this.inputD24Border.UseVisualStyleBackColor = false;
			this.inputD24Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD32Border
			// 
			this.inputD32Border.Location = new System.Drawing.Point( 48, 158 );
			this.inputD32Border.Name = "inputD32Border";
			this.inputD32Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD32Border.TabIndex = 11;
			this.inputD32Border.UseVisualStyleBackColor = false;
			this.inputD32Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD48Border
			// 
			this.inputD48Border.Location = new System.Drawing.Point( 48, 186 );
			this.inputD48Border.Name = "inputD48Border";
			this.inputD48Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD48Border.TabIndex = 13;
			this.inputD48Border.UseVisualStyleBackColor = false;
			this.inputD48Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD64Border
			// 
			this.inputD64Border.Location = new System.Drawing.Point( 48, 214 );
			this.inputD64Border.Name = "inputD64Border";
			this.inputD64Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputD64Border.TabIndex = 15;
			this.inputD64Border.UseVisualStyleBackColor = false;
			this.inputD64Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputUnknownBorder
			// 
			this.inputUnknownBorder.Location = new System.Drawing.Point( 48, 242 );
			this.inputUnknownBorder.Name = "inputUnknownBorder";
			this.inputUnknownBorder.Size = new System.Drawing.Size( 14, 22 );
			this.inputUnknownBorder.TabIndex = 17;
			this.inputUnknownBorder.UseVisualStyleBackColor = false;
			this.inputUnknownBorder.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputUnknownGround
			// 
			this.inputUnknownGround.Location = new System.Drawing.Point( 68, 242 );
			this.inputUnknownGround.Name = "inputUnknownGround";
			this.inputUnknownGround.Size = new System.Drawing.Size( 22, 22 );
			this.inputUnknownGround.TabIndex = 18;
			this.inputUnknownGround.UseVisualStyleBackColor = false;
			this.inputUnknownGround.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD64Ground
			// 
			this.inputD64Ground.Location = new System.Drawing.Point( 68, 214 );
			this.inputD64Ground.Name = "inputD64Ground";
			this.inputD64Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD64Ground.TabIndex = 16;
			this.inputD64Ground.UseVisualStyleBackColor = false;
			this.inputD64Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD48Ground
			// 
			this.inputD48Ground.Location = new System.Drawing.Point( 68, 186 );
			this.inputD48Ground.Name = "inputD48Ground";
			this.inputD48Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD48Ground.TabIndex = 14;
			this.inputD48Ground.UseVisualStyleBackColor = false;
			this.inputD48Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD32Ground
			// 
			this.inputD32Ground.Location = new System.Drawing.Point( 68, 158 );
			this.inputD32Ground.Name = "inputD32Ground";
			this.inputD32Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD32Ground.TabIndex = 12;
			this.inputD32Ground.UseVisualStyleBackColor = false;
			this.inputD32Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD24Ground
			// 
			this.inputD24Ground.Location = new System.Drawing.Point( 68, 130 );
			this.inputD24Ground.Name = "inputD24Ground";
			this.inputD24Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD24Ground.TabIndex = 10;
			this.inputD24Ground.UseVisualStyleBackColor = false;
			this.inputD24Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD16Ground
			// 
			this.inputD16Ground.Location = new System.Drawing.Point( 68, 102 );
			this.inputD16Ground.Name = "inputD16Ground";
			this.inputD16Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD16Ground.TabIndex = 8;
			this.inputD16Ground.UseVisualStyleBackColor = false;
			this.inputD16Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD12Ground
			// 
			this.inputD12Ground.Location = new System.Drawing.Point( 68, 74 );
			this.inputD12Ground.Name = "inputD12Ground";
			this.inputD12Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD12Ground.TabIndex = 6;
			this.inputD12Ground.UseVisualStyleBackColor = false;
			this.inputD12Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD8Ground
			// 
			this.inputD8Ground.Location = new System.Drawing.Point( 68, 46 );
			this.inputD8Ground.Name = "inputD8Ground";
			this.inputD8Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD8Ground.TabIndex = 4;
			this.inputD8Ground.UseVisualStyleBackColor = false;
			this.inputD8Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputD4Ground
			// 
			this.inputD4Ground.Location = new System.Drawing.Point( 68, 18 );
			this.inputD4Ground.Name = "inputD4Ground";
			this.inputD4Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputD4Ground.TabIndex = 2;
			this.inputD4Ground.UseVisualStyleBackColor = false;
			this.inputD4Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputMeasure
			// 
			this.inputMeasure.Location = new System.Drawing.Point( 278, 86 );
			this.inputMeasure.Name = "inputMeasure";
			this.inputMeasure.Size = new System.Drawing.Size( 22, 22 );
			this.inputMeasure.TabIndex = 8;
			this.inputMeasure.UseVisualStyleBackColor = false;
			this.inputMeasure.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point( 219, 91 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 41, 12 );
			this.label12.TabIndex = 1;
			this.label12.Text = "小節線";
			// 
			// inputOddBeat
			// 
			this.inputOddBeat.Location = new System.Drawing.Point( 278, 114 );
			this.inputOddBeat.Name = "inputOddBeat";
			this.inputOddBeat.Size = new System.Drawing.Size( 22, 22 );
			this.inputOddBeat.TabIndex = 10;
			this.inputOddBeat.UseVisualStyleBackColor = false;
			this.inputOddBeat.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point( 219, 119 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 41, 12 );
			this.label13.TabIndex = 1;
			this.label13.Text = "奇数拍";
			// 
			// inputEvenBeat
			// 
			this.inputEvenBeat.Location = new System.Drawing.Point( 365, 114 );
			this.inputEvenBeat.Name = "inputEvenBeat";
			this.inputEvenBeat.Size = new System.Drawing.Size( 22, 22 );
			this.inputEvenBeat.TabIndex = 11;
			this.inputEvenBeat.UseVisualStyleBackColor = false;
			this.inputEvenBeat.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point( 306, 119 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 41, 12 );
			this.label14.TabIndex = 1;
			this.label14.Text = "偶数拍";
			// 
			// inputBPMChange
			// 
			this.inputBPMChange.Location = new System.Drawing.Point( 278, 142 );
			this.inputBPMChange.Name = "inputBPMChange";
			this.inputBPMChange.Size = new System.Drawing.Size( 22, 22 );
			this.inputBPMChange.TabIndex = 12;
			this.inputBPMChange.UseVisualStyleBackColor = false;
			this.inputBPMChange.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point( 219, 147 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 53, 12 );
			this.label15.TabIndex = 1;
			this.label15.Text = "BPM変化";
			// 
			// inputStop
			// 
			this.inputStop.Location = new System.Drawing.Point( 365, 142 );
			this.inputStop.Name = "inputStop";
			this.inputStop.Size = new System.Drawing.Size( 22, 22 );
			this.inputStop.TabIndex = 13;
			this.inputStop.UseVisualStyleBackColor = false;
			this.inputStop.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point( 306, 147 );
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size( 29, 12 );
			this.label16.TabIndex = 1;
			this.label16.Text = "停止";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label9 );
			this.groupBox1.Controls.Add( this.inputD4Border );
			this.groupBox1.Controls.Add( this.inputD8Border );
			this.groupBox1.Controls.Add( this.inputD12Border );
			this.groupBox1.Controls.Add( this.inputUnknownGround );
			this.groupBox1.Controls.Add( this.inputD16Border );
			this.groupBox1.Controls.Add( this.inputD64Ground );
			this.groupBox1.Controls.Add( this.inputD24Border );
			this.groupBox1.Controls.Add( this.inputD48Ground );
			this.groupBox1.Controls.Add( this.inputD32Border );
			this.groupBox1.Controls.Add( this.inputD32Ground );
			this.groupBox1.Controls.Add( this.inputD48Border );
			this.groupBox1.Controls.Add( this.inputD24Ground );
			this.groupBox1.Controls.Add( this.inputD64Border );
			this.groupBox1.Controls.Add( this.inputD16Ground );
			this.groupBox1.Controls.Add( this.inputUnknownBorder );
			this.groupBox1.Controls.Add( this.inputD12Ground );
			this.groupBox1.Controls.Add( this.label1 );
			this.groupBox1.Controls.Add( this.inputD8Ground );
			this.groupBox1.Controls.Add( this.label2 );
			this.groupBox1.Controls.Add( this.inputD4Ground );
			this.groupBox1.Controls.Add( this.label3 );
			this.groupBox1.Controls.Add( this.label4 );
			this.groupBox1.Controls.Add( this.label5 );
			this.groupBox1.Controls.Add( this.label6 );
			this.groupBox1.Controls.Add( this.label7 );
			this.groupBox1.Controls.Add( this.label8 );
			this.groupBox1.Location = new System.Drawing.Point( 12, 12 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 96, 270 );
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "NOTE矢印";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.inputPhase1Border );
			this.groupBox2.Controls.Add( this.inputPhase2Border );
			this.groupBox2.Controls.Add( this.inputPhase3Border );
			this.groupBox2.Controls.Add( this.inputPhase4Border );
			this.groupBox2.Controls.Add( this.inputPhase4Ground );
			this.groupBox2.Controls.Add( this.inputPhase3Ground );
			this.groupBox2.Controls.Add( this.label18 );
			this.groupBox2.Controls.Add( this.inputPhase2Ground );
			this.groupBox2.Controls.Add( this.label19 );
			this.groupBox2.Controls.Add( this.inputPhase1Ground );
			this.groupBox2.Controls.Add( this.label20 );
			this.groupBox2.Controls.Add( this.label21 );
			this.groupBox2.Location = new System.Drawing.Point( 114, 12 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 99, 130 );
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "RAINBOW矢印";
			// 
			// inputPhase1Border
			// 
			this.inputPhase1Border.Location = new System.Drawing.Point( 51, 18 );
			this.inputPhase1Border.Name = "inputPhase1Border";
			this.inputPhase1Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputPhase1Border.TabIndex = 1;
			this.inputPhase1Border.UseVisualStyleBackColor = false;
			this.inputPhase1Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputPhase2Border
			// 
			this.inputPhase2Border.Location = new System.Drawing.Point( 51, 46 );
			this.inputPhase2Border.Name = "inputPhase2Border";
			this.inputPhase2Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputPhase2Border.TabIndex = 3;
			this.inputPhase2Border.UseVisualStyleBackColor = false;
			this.inputPhase2Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputPhase3Border
			// 
			this.inputPhase3Border.Location = new System.Drawing.Point( 51, 74 );
			this.inputPhase3Border.Name = "inputPhase3Border";
			this.inputPhase3Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputPhase3Border.TabIndex = 5;
			this.inputPhase3Border.UseVisualStyleBackColor = false;
			this.inputPhase3Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputPhase4Border
			// 
			this.inputPhase4Border.Location = new System.Drawing.Point( 51, 102 );
			this.inputPhase4Border.Name = "inputPhase4Border";
			this.inputPhase4Border.Size = new System.Drawing.Size( 14, 22 );
			this.inputPhase4Border.TabIndex = 7;
			this.inputPhase4Border.UseVisualStyleBackColor = false;
			this.inputPhase4Border.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputPhase4Ground
			// 
			this.inputPhase4Ground.Location = new System.Drawing.Point( 71, 102 );
			this.inputPhase4Ground.Name = "inputPhase4Ground";
			this.inputPhase4Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputPhase4Ground.TabIndex = 8;
			this.inputPhase4Ground.UseVisualStyleBackColor = false;
			this.inputPhase4Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputPhase3Ground
			// 
			this.inputPhase3Ground.Location = new System.Drawing.Point( 71, 74 );
			this.inputPhase3Ground.Name = "inputPhase3Ground";
			this.inputPhase3Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputPhase3Ground.TabIndex = 6;
			this.inputPhase3Ground.UseVisualStyleBackColor = false;
			this.inputPhase3Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point( 19, 23 );
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size( 23, 12 );
			this.label18.TabIndex = 12;
			this.label18.Text = "0-1";
			// 
			// inputPhase2Ground
			// 
			this.inputPhase2Ground.Location = new System.Drawing.Point( 71, 46 );
			this.inputPhase2Ground.Name = "inputPhase2Ground";
			this.inputPhase2Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputPhase2Ground.TabIndex = 4;
			this.inputPhase2Ground.UseVisualStyleBackColor = false;
			this.inputPhase2Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point( 19, 51 );
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size( 23, 12 );
			this.label19.TabIndex = 10;
			this.label19.Text = "1-2";
			// 
			// inputPhase1Ground
			// 
			this.inputPhase1Ground.Location = new System.Drawing.Point( 71, 18 );
			this.inputPhase1Ground.Name = "inputPhase1Ground";
			this.inputPhase1Ground.Size = new System.Drawing.Size( 22, 22 );
			this.inputPhase1Ground.TabIndex = 2;
			this.inputPhase1Ground.UseVisualStyleBackColor = false;
			this.inputPhase1Ground.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point( 19, 79 );
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size( 23, 12 );
			this.label20.TabIndex = 11;
			this.label20.Text = "2-3";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point( 19, 107 );
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size( 23, 12 );
			this.label21.TabIndex = 13;
			this.label21.Text = "3-0";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.inputFreezeBorder );
			this.groupBox3.Controls.Add( this.inputRollBorder );
			this.groupBox3.Controls.Add( this.inputMineBorder );
			this.groupBox3.Controls.Add( this.inputMineGround );
			this.groupBox3.Controls.Add( this.label22 );
			this.groupBox3.Controls.Add( this.inputRollGround );
			this.groupBox3.Controls.Add( this.label23 );
			this.groupBox3.Controls.Add( this.inputFreezeGround );
			this.groupBox3.Controls.Add( this.label24 );
			this.groupBox3.Location = new System.Drawing.Point( 114, 148 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 99, 102 );
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "特殊矢印";
			// 
			// inputFreezeBorder
			// 
			this.inputFreezeBorder.Location = new System.Drawing.Point( 51, 18 );
			this.inputFreezeBorder.Name = "inputFreezeBorder";
			this.inputFreezeBorder.Size = new System.Drawing.Size( 14, 22 );
			this.inputFreezeBorder.TabIndex = 1;
			this.inputFreezeBorder.UseVisualStyleBackColor = false;
			this.inputFreezeBorder.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputRollBorder
			// 
			this.inputRollBorder.Location = new System.Drawing.Point( 51, 46 );
			this.inputRollBorder.Name = "inputRollBorder";
			this.inputRollBorder.Size = new System.Drawing.Size( 14, 22 );
			this.inputRollBorder.TabIndex = 3;
			this.inputRollBorder.UseVisualStyleBackColor = false;
			this.inputRollBorder.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputMineBorder
			// 
			this.inputMineBorder.Location = new System.Drawing.Point( 51, 74 );
			this.inputMineBorder.Name = "inputMineBorder";
			this.inputMineBorder.Size = new System.Drawing.Size( 14, 22 );
			this.inputMineBorder.TabIndex = 5;
			this.inputMineBorder.UseVisualStyleBackColor = false;
			this.inputMineBorder.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// inputMineGround
			// 
			this.inputMineGround.Location = new System.Drawing.Point( 71, 74 );
			this.inputMineGround.Name = "inputMineGround";
			this.inputMineGround.Size = new System.Drawing.Size( 22, 22 );
			this.inputMineGround.TabIndex = 6;
			this.inputMineGround.UseVisualStyleBackColor = false;
			this.inputMineGround.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point( 6, 23 );
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size( 39, 12 );
			this.label22.TabIndex = 12;
			this.label22.Text = "Freeze";
			// 
			// inputRollGround
			// 
			this.inputRollGround.Location = new System.Drawing.Point( 71, 46 );
			this.inputRollGround.Name = "inputRollGround";
			this.inputRollGround.Size = new System.Drawing.Size( 22, 22 );
			this.inputRollGround.TabIndex = 4;
			this.inputRollGround.UseVisualStyleBackColor = false;
			this.inputRollGround.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point( 20, 51 );
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size( 25, 12 );
			this.label23.TabIndex = 10;
			this.label23.Text = "Roll";
			// 
			// inputFreezeGround
			// 
			this.inputFreezeGround.Location = new System.Drawing.Point( 71, 18 );
			this.inputFreezeGround.Name = "inputFreezeGround";
			this.inputFreezeGround.Size = new System.Drawing.Size( 22, 22 );
			this.inputFreezeGround.TabIndex = 2;
			this.inputFreezeGround.UseVisualStyleBackColor = false;
			this.inputFreezeGround.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point( 16, 79 );
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size( 29, 12 );
			this.label24.TabIndex = 11;
			this.label24.Text = "Mine";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point( 170, 294 );
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size( 75, 23 );
			this.btnOk.TabIndex = 16;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 332, 294 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnDefault
			// 
			this.btnDefault.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnDefault.Location = new System.Drawing.Point( 12, 294 );
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size( 104, 23 );
			this.btnDefault.TabIndex = 15;
			this.btnDefault.Text = "標準設定に戻す";
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler( this.btnDefault_Click );
			// 
			// inputCanvas
			// 
			this.inputCanvas.Location = new System.Drawing.Point( 278, 30 );
			this.inputCanvas.Name = "inputCanvas";
			this.inputCanvas.Size = new System.Drawing.Size( 22, 22 );
			this.inputCanvas.TabIndex = 4;
			this.inputCanvas.UseVisualStyleBackColor = false;
			this.inputCanvas.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point( 219, 35 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 41, 12 );
			this.label10.TabIndex = 1;
			this.label10.Text = "背景色";
			// 
			// inputJudgeBelt
			// 
			this.inputJudgeBelt.Location = new System.Drawing.Point( 278, 58 );
			this.inputJudgeBelt.Name = "inputJudgeBelt";
			this.inputJudgeBelt.Size = new System.Drawing.Size( 22, 22 );
			this.inputJudgeBelt.TabIndex = 6;
			this.inputJudgeBelt.UseVisualStyleBackColor = false;
			this.inputJudgeBelt.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point( 219, 57 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 49, 24 );
			this.label11.TabIndex = 1;
			this.label11.Text = "判定帯\r\n(透明度)";
			// 
			// inputMeasureText
			// 
			this.inputMeasureText.Location = new System.Drawing.Point( 365, 86 );
			this.inputMeasureText.Name = "inputMeasureText";
			this.inputMeasureText.Size = new System.Drawing.Size( 22, 22 );
			this.inputMeasureText.TabIndex = 9;
			this.inputMeasureText.UseVisualStyleBackColor = false;
			this.inputMeasureText.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point( 306, 91 );
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size( 53, 12 );
			this.label17.TabIndex = 1;
			this.label17.Text = "小節番号";
			// 
			// inputHeaderText
			// 
			this.inputHeaderText.Location = new System.Drawing.Point( 365, 30 );
			this.inputHeaderText.Name = "inputHeaderText";
			this.inputHeaderText.Size = new System.Drawing.Size( 22, 22 );
			this.inputHeaderText.TabIndex = 5;
			this.inputHeaderText.UseVisualStyleBackColor = false;
			this.inputHeaderText.Click += new System.EventHandler( this.ColorChange_Click );
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point( 306, 35 );
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size( 53, 12 );
			this.label25.TabIndex = 1;
			this.label25.Text = "譜面情報";
			// 
			// inputHeaderTextFont
			// 
			this.inputHeaderTextFont.AutoEllipsis = true;
			this.inputHeaderTextFont.Location = new System.Drawing.Point( 219, 259 );
			this.inputHeaderTextFont.Name = "inputHeaderTextFont";
			this.inputHeaderTextFont.Size = new System.Drawing.Size( 188, 22 );
			this.inputHeaderTextFont.TabIndex = 14;
			this.inputHeaderTextFont.UseVisualStyleBackColor = false;
			this.inputHeaderTextFont.Click += new System.EventHandler( this.FontChange_Click );
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnApply.Location = new System.Drawing.Point( 251, 294 );
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size( 75, 23 );
			this.btnApply.TabIndex = 17;
			this.btnApply.Text = "適用(&A)";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// inputJudgeBeltAlpha
			// 
			this.inputJudgeBeltAlpha.AutoSize = false;
			this.inputJudgeBeltAlpha.LargeChange = 2;
			this.inputJudgeBeltAlpha.Location = new System.Drawing.Point( 308, 58 );
			this.inputJudgeBeltAlpha.Name = "inputJudgeBeltAlpha";
			this.inputJudgeBeltAlpha.Size = new System.Drawing.Size( 99, 24 );
			this.inputJudgeBeltAlpha.TabIndex = 7;
			this.inputJudgeBeltAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
			this.inputJudgeBeltAlpha.Scroll += new System.EventHandler( this.inputJudgeBeltAlpha_Scroll );
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point( 139, 264 );
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size( 74, 12 );
			this.label26.TabIndex = 1;
			this.label26.Text = "テキストフォント";
			// 
			// FormOption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 419, 329 );
			this.Controls.Add( this.inputJudgeBeltAlpha );
			this.Controls.Add( this.inputHeaderTextFont );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnDefault );
			this.Controls.Add( this.btnApply );
			this.Controls.Add( this.btnOk );
			this.Controls.Add( this.groupBox3 );
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.label11 );
			this.Controls.Add( this.label16 );
			this.Controls.Add( this.label26 );
			this.Controls.Add( this.label15 );
			this.Controls.Add( this.label14 );
			this.Controls.Add( this.label13 );
			this.Controls.Add( this.label10 );
			this.Controls.Add( this.label25 );
			this.Controls.Add( this.label17 );
			this.Controls.Add( this.label12 );
			this.Controls.Add( this.inputJudgeBelt );
			this.Controls.Add( this.inputStop );
			this.Controls.Add( this.inputBPMChange );
			this.Controls.Add( this.inputEvenBeat );
			this.Controls.Add( this.inputOddBeat );
			this.Controls.Add( this.inputCanvas );
			this.Controls.Add( this.inputHeaderText );
			this.Controls.Add( this.inputMeasureText );
			this.Controls.Add( this.inputMeasure );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "色とフォントの設定";
			this.Load += new System.EventHandler( this.FormOption_Load );
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.inputJudgeBeltAlpha ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Button inputD4Border;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button inputD8Border;
		private System.Windows.Forms.Button inputD12Border;
		private System.Windows.Forms.Button inputD16Border;
		private System.Windows.Forms.Button inputD24Border;
		private System.Windows.Forms.Button inputD32Border;
		private System.Windows.Forms.Button inputD48Border;
		private System.Windows.Forms.Button inputD64Border;
		private System.Windows.Forms.Button inputUnknownBorder;
		private System.Windows.Forms.Button inputUnknownGround;
		private System.Windows.Forms.Button inputD64Ground;
		private System.Windows.Forms.Button inputD48Ground;
		private System.Windows.Forms.Button inputD32Ground;
		private System.Windows.Forms.Button inputD24Ground;
		private System.Windows.Forms.Button inputD16Ground;
		private System.Windows.Forms.Button inputD12Ground;
		private System.Windows.Forms.Button inputD8Ground;
		private System.Windows.Forms.Button inputD4Ground;
		private System.Windows.Forms.Button inputMeasure;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button inputOddBeat;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button inputEvenBeat;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button inputBPMChange;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button inputStop;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button inputPhase1Border;
		private System.Windows.Forms.Button inputPhase2Border;
		private System.Windows.Forms.Button inputPhase3Border;
		private System.Windows.Forms.Button inputPhase4Border;
		private System.Windows.Forms.Button inputPhase4Ground;
		private System.Windows.Forms.Button inputPhase3Ground;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button inputPhase2Ground;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button inputPhase1Ground;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button inputFreezeBorder;
		private System.Windows.Forms.Button inputRollBorder;
		private System.Windows.Forms.Button inputMineBorder;
		private System.Windows.Forms.Button inputMineGround;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button inputRollGround;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button inputFreezeGround;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnDefault;
		private System.Windows.Forms.Button inputCanvas;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button inputJudgeBelt;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button inputMeasureText;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button inputHeaderText;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.Button inputHeaderTextFont;
		private System.Windows.Forms.Button btnApply;
		internal System.Windows.Forms.TrackBar inputJudgeBeltAlpha;
		private System.Windows.Forms.Label label26;
	}
}
