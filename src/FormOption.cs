/*
 * Shows the colour and font settings in a dialog and writes them back on OK or Apply. On load,
 * setColors paints each input button's BackColor (and the font button's Font) from
 * FormMain.userPreference. Until the user commits, those button properties are the only place the
 * pending values live. The colour and font pickers and the judge-belt slider edit only the
 * buttons. btnOk_Click, wired to both OK and Apply, copies every button value into
 * FormMain.userPreference and then calls the delegate passed to the constructor. Default only
 * repaints the buttons, and Cancel has no handler, so neither changes the stored preference.
 */
using System.Drawing;
using System.Windows.Forms;

namespace StepViewer {
	public partial class FormOption : Form {

		/// <summary>
		/// Callback run at the end of btnOk_Click, after every value has been written back.
		/// </summary>
		private MethodInvoker applyMethod;

		/// <summary>
		/// 色とフォントの設定ダイアログのコンストラクタです。
		/// </summary>
		/// <param name="method">適用ボタンを押下した時に呼ばれるデリゲート</param>
		public FormOption( MethodInvoker method ) {
			InitializeComponent();
			// Must be non-null, because btnOk_Click calls it without checking.
			this.applyMethod = method;
		}

		/// <summary>
		/// フォームのロード時のイベントハンドラです。
		/// 設定値をフォーム上に表示します。
		/// </summary>
		private void FormOption_Load( object sender, System.EventArgs e ) {
			// Repaints the buttons from the shared preference each time the form loads, so a
			// reused dialog drops edits that were never applied.
			setColors( FormMain.userPreference );
		}

		/// <summary>
		/// 設定項目をフォームに表示します。
		/// </summary>
		/// <param name="pref">表示する設定値</param>
		private void setColors( UserPreference pref ) {
			// NOTE矢印の枠の色
			inputD4Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D4 ] );
			inputD8Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D8 ] );
			inputD12Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D12 ] );
			inputD16Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D16 ] );
			inputD24Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D24 ] );
			inputD32Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D32 ] );
			inputD48Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D48 ] );
			inputD64Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.D64 ] );
			inputUnknownBorder.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Unknown ] );

			// RAINBOW矢印の枠の色
			inputPhase1Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Phase1 ] );
			inputPhase2Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Phase2 ] );
			inputPhase3Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Phase3 ] );
			inputPhase4Border.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Phase4 ] );

			// 特殊矢印の枠の色
			inputFreezeBorder.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Freeze ] );
			inputRollBorder.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Roll ] );
			inputMineBorder.BackColor = Color.FromArgb( pref.ArrowBorderColor[ ArrowImageType.Mine ] );

			// NOTE矢印の塗りの色
			inputD4Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D4 ] );
			inputD8Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D8 ] );
			inputD12Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D12 ] );
			inputD16Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D16 ] );
			inputD24Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D24 ] );
			inputD32Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D32 ] );
			inputD48Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D48 ] );
			inputD64Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.D64 ] );
			inputUnknownGround.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Unknown ] );

			// RAINBOW矢印の塗りの色
			inputPhase1Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Phase1 ] );
			inputPhase2Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Phase2 ] );
			inputPhase3Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Phase3 ] );
			inputPhase4Ground.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Phase4 ] );

			// 特殊矢印の塗りの色
			inputFreezeGround.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Freeze ] );
			inputRollGround.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Roll ] );
			inputMineGround.BackColor = Color.FromArgb( pref.ArrowGroundColor[ ArrowImageType.Mine ] );

			// 譜面エディタのペンとブラシの色
			inputCanvas.BackColor = Color.FromArgb( pref.BrushColor[ BrushType.Canvas ] );
			// The belt button takes its RGB from the stored brush colour and its alpha from
			// JudgeBeltAlphaMax0To255, so the swatch previews the transparency.
			inputJudgeBelt.BackColor = Color.FromArgb( pref.JudgeBeltAlphaMax0To255, Color.FromArgb( pref.BrushColor[ BrushType.JudgeBelt ] ) );
			// The slider keeps its default range of 0 to 10, so JudgeBeltAlphaRaw must fall in
			// that range or TrackBar.Value throws.
			inputJudgeBeltAlpha.Value = pref.JudgeBeltAlphaRaw;
			inputMeasure.BackColor = Color.FromArgb( pref.PenColor[ PenType.Measure ] );
			inputMeasureText.BackColor = Color.FromArgb( pref.BrushColor[ BrushType.MeasureText ] );
			inputOddBeat.BackColor = Color.FromArgb( pref.BrushColor[ BrushType.OddBeat ] );
			inputEvenBeat.BackColor = Color.FromArgb( pref.BrushColor[ BrushType.EvenBeat ] );
			inputBPMChange.BackColor = Color.FromArgb( pref.PenColor[ PenType.Bpm ] );
			inputStop.BackColor = Color.FromArgb( pref.PenColor[ PenType.Stop ] );
			inputHeaderText.BackColor = Color.FromArgb( pref.BrushColor[ BrushType.HeaderText ] );

			// テキストのフォント
			inputHeaderTextFont.Font = pref.TextFont;
			// Builds the button caption from the font's name and point size, for example "<name>
			// 9pt" for a 9-point font.
			inputHeaderTextFont.Text = pref.TextFont.Name + " " + pref.TextFont.Size.ToString() + "pt";
		}

		/// <summary>
		/// 色の入力ボタンの押下時に呼ばれるイベントハンドラです。
		/// </summary>
		private void ColorChange_Click( object sender, System.EventArgs e ) {
			// Seeds the picker with the button's current colour, so the colour is unchanged if the
			// dialog is cancelled.
			colorDialog.Color = ( ( Button )sender ).BackColor;
			if ( colorDialog.ShowDialog() == DialogResult.OK ) {
				( ( Button )sender ).BackColor = colorDialog.Color;

				// A newly picked colour would replace the belt's transparency, so the slider's
				// alpha is applied again on top of it.
				if ( sender == inputJudgeBelt ) {
					inputJudgeBeltAlpha_Scroll( sender, e );
				}
			}
		}

		/// <summary>
		/// 判定帯透明度バーの値が変化したときに呼ばれるイベントハンドラです。
		/// </summary>
		private void inputJudgeBeltAlpha_Scroll( object sender, System.EventArgs e ) {
			// Maps slider steps 0 to 10 onto alpha 0 to 255, and the cast truncates. For example,
			// 10 gives 255, 4 gives 102, and 3 gives 76.5, which truncates to 76.
			int a = (int)( inputJudgeBeltAlpha.Value * 25.5 );	// 0-255
			// Keeps the button's RGB and replaces only its alpha.
			inputJudgeBelt.BackColor = Color.FromArgb( a, inputJudgeBelt.BackColor );
		}

		/// <summary>
		/// フォントの入力ボタンの押下時に呼ばれるイベントハンドラです。
		/// </summary>
		private void FontChange_Click( object sender, System.EventArgs e ) {
			// Starts the font picker from the button's own font, which setColors took from the
			// preference.
			fontDialog.Font = ( ( Button )sender ).Font;
			if ( fontDialog.ShowDialog() == DialogResult.OK ) {
				( ( Button )sender ).Font = fontDialog.Font;
				( ( Button )sender ).Text = fontDialog.Font.Name + " " + fontDialog.Font.Size.ToString() + "pt";
			}
		}

		/// <summary>
		/// OK, 適用ボタンの押下時に呼ばれるイベントハンドラです。
		/// </summary>
		private void btnOk_Click( object sender, System.EventArgs e ) {
			// OK and Apply both run this handler. OK then closes the form through its
			// DialogResult, while Apply leaves the form open.
			UserPreference pref = FormMain.userPreference;

			// NOTE矢印の枠の色を設定
			pref.ArrowBorderColor[ ArrowImageType.D4 ] = inputD4Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D8 ] = inputD8Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D12 ] = inputD12Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D16 ] = inputD16Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D24 ] = inputD24Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D32 ] = inputD32Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D48 ] = inputD48Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.D64 ] = inputD64Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Unknown ] = inputUnknownBorder.BackColor.ToArgb();

			// RAINBOW矢印の枠の色を設定
			pref.ArrowBorderColor[ ArrowImageType.Phase1 ] = inputPhase1Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Phase2 ] = inputPhase2Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Phase3 ] = inputPhase3Border.BackColor.ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Phase4 ] = inputPhase4Border.BackColor.ToArgb();

			// 特殊矢印の枠の色を設定
			pref.ArrowBorderColor[ ArrowImageType.Freeze ] = inputFreezeBorder.BackColor.ToArgb();
			// The freeze and roll border pens reuse the border colour at alpha 128, about half
			// opacity. For example, an opaque border with RGB FF0000 becomes the pen colour
			// 0x80FF0000.
			pref.PenColor[ PenType.FreezeBorder ] = Color.FromArgb( 128, inputFreezeBorder.BackColor ).ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Roll ] = inputRollBorder.BackColor.ToArgb();
			pref.PenColor[ PenType.RollBorder ] = Color.FromArgb( 128, inputRollBorder.BackColor ).ToArgb();
			pref.ArrowBorderColor[ ArrowImageType.Mine ] = inputMineBorder.BackColor.ToArgb();


			// NOTE矢印の塗りの色を設定
			pref.ArrowGroundColor[ ArrowImageType.D4 ] = inputD4Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D8 ] = inputD8Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D12 ] = inputD12Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D16 ] = inputD16Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D24 ] = inputD24Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D32 ] = inputD32Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D48 ] = inputD48Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.D64 ] = inputD64Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Unknown ] = inputUnknownGround.BackColor.ToArgb();

			// RAINBOW矢印の塗りの色を設定
			pref.ArrowGroundColor[ ArrowImageType.Phase1 ] = inputPhase1Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Phase2 ] = inputPhase2Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Phase3 ] = inputPhase3Ground.BackColor.ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Phase4 ] = inputPhase4Ground.BackColor.ToArgb();

			// 特殊矢印の塗りの色を設定
			pref.ArrowGroundColor[ ArrowImageType.Freeze ] = inputFreezeGround.BackColor.ToArgb();
			// The freeze and roll ground pens get the same alpha-128 copy of the ground colour.
			pref.PenColor[ PenType.FreezeGround ] = Color.FromArgb( 128, inputFreezeGround.BackColor ).ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Roll ] = inputRollGround.BackColor.ToArgb();
			pref.PenColor[ PenType.RollGround ] = Color.FromArgb( 128, inputRollGround.BackColor ).ToArgb();
			pref.ArrowGroundColor[ ArrowImageType.Mine ] = inputMineGround.BackColor.ToArgb();


			// 譜面エディタのペンとブラシの色を設定
			pref.BrushColor[ BrushType.Canvas ] = inputCanvas.BackColor.ToArgb();
			// The stored belt colour keeps whatever alpha the button currently has.
			// JudgeBeltAlphaRaw separately stores the slider step from 0 to 10.
			pref.BrushColor[ BrushType.JudgeBelt ] = inputJudgeBelt.BackColor.ToArgb();
			pref.JudgeBeltAlphaRaw = inputJudgeBeltAlpha.Value;
			pref.PenColor[ PenType.Measure ] = inputMeasure.BackColor.ToArgb();
			pref.BrushColor[ BrushType.MeasureText ] = inputMeasureText.BackColor.ToArgb();
			pref.BrushColor[ BrushType.OddBeat ] = inputOddBeat.BackColor.ToArgb();
			pref.BrushColor[ BrushType.EvenBeat ] = inputEvenBeat.BackColor.ToArgb();
			pref.PenColor[ PenType.Bpm ] = inputBPMChange.BackColor.ToArgb();
			// One button sets both the BPM line pen and the BPM text brush.
			pref.BrushColor[ BrushType.BpmText ] = inputBPMChange.BackColor.ToArgb();
			pref.PenColor[ PenType.Stop ] = inputStop.BackColor.ToArgb();
			// The stop region brush is a copy of the stop colour at alpha 60. The pen and the text
			// brush use the button colour as it is.
			pref.BrushColor[ BrushType.Stop ] = Color.FromArgb( 60, inputStop.BackColor ).ToArgb();
			pref.BrushColor[ BrushType.StopText ] = inputStop.BackColor.ToArgb();
			pref.BrushColor[ BrushType.HeaderText ] = inputHeaderText.BackColor.ToArgb();

			// テキストのフォントを設定
			pref.TextFont = inputHeaderTextFont.Font;

			// Called only after every field, including TextFont, has been assigned.
			this.applyMethod();
		}

		/// <summary>
		/// 標準設定にするボタンの押下時に呼ばれるイベントハンドラです。
		/// フォーム上に標準設定値を表示します。
		/// </summary>
		private void btnDefault_Click( object sender, System.EventArgs e ) {
			// Repaints the buttons from a fresh UserPreference without storing anything. The
			// defaults take effect only if OK or Apply is pressed afterwards.
			setColors( new UserPreference() );
		}
	}
}
