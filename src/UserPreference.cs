/*
 * Holds the user's display, play option, sound, color, font, window and file-history settings as a
 * data contract. A new object, or one being read from XML, starts from setDefaults, and the values
 * found in the file then overwrite those defaults. Load falls back to defaults on any error, and
 * Save writes indented XML. Read-only properties turn the raw integer settings into fractions or
 * scaled values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace StepViewer {
	/// <summary>
	/// ユーザー設定。プログラムと同じフォルダのsetting.xmlに保存する。
	/// </summary>
	[DataContract]
	public class UserPreference {
		#region 表示設定
		// outで渡されるためフィールド
		[DataMember] public int ScalePercent;
		/// <summary>
		/// PlayOption_Speed is both the number shown after x in the header and the factor in
		/// BeatHeight.
		/// </summary>
		[DataMember] public float PlayOption_Speed;

		/// <summary>
		/// ScalePercent 150 gives a scale of 1.5.
		/// </summary>
		public float Scale { get { return ScalePercent / 100f; } }
		[DataMember] public bool FitScale { get; set; }
		/// <summary>
		/// 折り返し小節数（0で折り返さない）
		/// </summary>
		[DataMember] public int MeasurePerColumn { get; set; }
		/// <summary>
		/// フリーズ末尾の透明度（0～10）
		/// </summary>
		[DataMember] public int TailAlphaRaw { get; set; }
		/// <summary>
		/// Raw steps from 0 to 10 become 0 to 1, so the default 5 gives 0.5.
		/// </summary>
		public float TailAlpha0To1 { get { return TailAlphaRaw / 10f; } }
		/// <summary>
		/// 1拍の高さ（ピクセル）。一定速度でなければSpeed倍。
		/// </summary>
		public float BeatHeight { get { return Constant.ARROW_SIZE * (PlayOption_SpeedConstant ? 1f : PlayOption_Speed); } }
		[DataMember] public bool DispBpmChange { get; set; }
		[DataMember] public bool DispStop { get; set; }
		[DataMember] public bool DispMeasureLine { get; set; }
		[DataMember] public bool FreezeColoring { get; set; }
		#endregion

		#region 再生オプション
		[DataMember] public bool PlayOption_SpeedConstant { get; set; }
		[DataMember] public List<string> PlayOption_SpeedList { get; set; }
		[DataMember] public PlayOption_Turn PlayOption_Turn { get; set; }
		[DataMember] public PlayOption_Scroll PlayOption_Scroll { get; set; }
		[DataMember] public PlayOption_Arrow PlayOption_Arrow { get; set; }
		[DataMember] public PlayOption_Cut PlayOption_Cut { get; set; }
		[DataMember] public PlayOption_Freeze PlayOption_Freeze { get; set; }
		[DataMember] public PlayOption_Jump PlayOption_Jump { get; set; }
		[DataMember] public PlayOption_Mine PlayOption_Mine { get; set; }
		/// <summary>
		/// 譜面ごとに作る列の入れ替え表（保存しない）
		/// </summary>
		public int[] TurnMap { get; set; }
		#endregion

		#region 音
		[DataMember] public int VolumeRaw { get; set; }
		/// <summary>
		/// VolumeRaw is a percentage, so the default 50 gives 0.5. AssistVolumeRaw works the same
		/// way.
		/// </summary>
		public float Volume0To1 { get { return VolumeRaw / 100f; } }
		[DataMember] public int AssistVolumeRaw { get; set; }
		public float AssistVolume0To1 { get { return AssistVolumeRaw / 100f; } }
		[DataMember] public bool AssistTickNote { get; set; }
		[DataMember] public bool AssistTickJumpLouder { get; set; }
		[DataMember] public bool AssistTickMine { get; set; }
		/// <summary>
		/// メトロノームの1小節あたりの回数（0で鳴らさない）
		/// </summary>
		[DataMember] public int AssistTickBeatSpan { get; set; }
		[DataMember] public bool AssistTickBeatTopLouder { get; set; }
		[DataMember] public double AssistTickOffset { get; set; }
		[DataMember] public double SongGlobalOffset { get; set; }
		#endregion

		#region 色とフォント
		[DataMember] public Dictionary<ArrowImageType, int> ArrowBorderColor { get; private set; }
		[DataMember] public Dictionary<ArrowImageType, int> ArrowGroundColor { get; private set; }
		[DataMember] public Dictionary<PenType, int> PenColor { get; private set; }
		[DataMember] public Dictionary<BrushType, int> BrushColor { get; private set; }
		/// <summary>
		/// 判定帯の透明度（0～10）
		/// </summary>
		[DataMember] public int JudgeBeltAlphaRaw { get; set; }
		/// <summary>
		/// Raw steps from 0 to 10 are scaled by 25.5, so the default 4 gives 102 and 10 gives 255.
		/// </summary>
		public int JudgeBeltAlphaMax0To255 { get { return (int)(JudgeBeltAlphaRaw * 25.5); } }
		public Font TextFont { get; set; }
		/// <summary>
		/// TextFont carries no DataMember. The font is stored through this private property as a
		/// FontConverter invariant string under the name TextFont, and reading that string back
		/// rebuilds the Font.
		/// </summary>
		[DataMember(Name = "TextFont")]
		private string textFontString {
			get { return new FontConverter().ConvertToInvariantString(TextFont); }
			set { TextFont = (Font)new FontConverter().ConvertFromInvariantString(value); }
		}
		#endregion

		#region ウィンドウとファイル
		[DataMember] public bool SaveFormBounds { get; set; }
		[DataMember] public bool FormMaximized { get; set; }
		[DataMember] public Rectangle FormBounds { get; set; }
		[DataMember] public string LastLoadFolderPath { get; set; }
		[DataMember] public string LastSaveFolderPath { get; set; }
		[DataMember] public string LastLoadFilePath { get; set; }
		[DataMember] public string LastSequeceStyle { get; set; }
		[DataMember] public string LastSequnceDifficulty { get; set; }
		/// <summary>
		/// 譜面の名前（小文字）から表示名への対応
		/// </summary>
		[DataMember] public Dictionary<string, string> NamingMap { get; private set; }
		#endregion

		public UserPreference() {
			setDefaults();
		}

		/// <summary>
		/// 読み込み時、ファイルにない項目は既定値のまま
		/// </summary>
		[OnDeserializing]
		private void onDeserializing(StreamingContext context) {
			// DataContractSerializer does not run constructors, so this hook is where a loaded
			// object gets its defaults, dictionaries and list. It runs before any members are
			// read.
			setDefaults();
		}

		private void setDefaults() {
			ScalePercent = Constant.INITIAL_SCALE;
			PlayOption_Speed = Constant.INITIAL_SPEED;
			MeasurePerColumn = 4;
			TailAlphaRaw = 5;
			DispBpmChange = true;
			DispStop = true;
			DispMeasureLine = true;
			FreezeColoring = true;
			PlayOption_SpeedList = new List<string> { "0.5", "1", "1.5", "2", "3", "4", "C200", "C300", "C400" };
			VolumeRaw = 50;
			AssistVolumeRaw = 50;
			AssistTickNote = true;
			AssistTickMine = true;
			JudgeBeltAlphaRaw = 4;
			TextFont = new Font(FontFamily.GenericSansSerif, 9F);
			// Text settings start empty rather than null.
			LastLoadFolderPath = string.Empty;
			LastSaveFolderPath = string.Empty;
			LastLoadFilePath = string.Empty;
			LastSequeceStyle = string.Empty;
			LastSequnceDifficulty = string.Empty;

			// ArrowImageTypeの順: Unknown, D4～D64, Phase1～4, Freeze, Roll, Mine
			uint[] border = {
				0xFF606060, 0xFF800000, 0xFF000080, 0xFF500080, 0xFF806000, 0xFF800040, 0xFF804000, 0xFF006060, 0xFF006000,
				0xFF800000, 0xFF000080, 0xFF806000, 0xFF006000, 0xFF008000, 0xFF806000, 0xFFFF0000 };
			uint[] ground = {
				0xFFC0C0C0, 0xFFFF4040, 0xFF4060FF, 0xFFC040FF, 0xFFFFE000, 0xFFFF80C0, 0xFFFF9020, 0xFF40E0E0, 0xFF40C040,
				0xFFFF4040, 0xFF4060FF, 0xFFFFE000, 0xFF40C040, 0xFF40FF40, 0xFFFFC000, 0xFF404040 };
			// The arrow dictionaries are filled first because PenColor below reads their Freeze
			// and Roll entries. FromArgb(128, ...) keeps each color and replaces only its alpha.
			ArrowBorderColor = new Dictionary<ArrowImageType, int>();
			ArrowGroundColor = new Dictionary<ArrowImageType, int>();
			foreach (ArrowImageType t in Enum.GetValues(typeof(ArrowImageType))) {
				// Each enum value indexes the arrays by its integer value, so both arrays need one
				// entry for each ArrowImageType value, in enum order. The cast from uint to int
				// keeps all 32 ARGB bits, which is the same signed form that ToArgb returns.
				ArrowBorderColor[t] = (int)border[(int)t];
				ArrowGroundColor[t] = (int)ground[(int)t];
			}
			// フリーズとロールの胴体は矢印の色を半透明にしたもの（色の設定画面と同じ）
			PenColor = new Dictionary<PenType, int> {
				{ PenType.Measure, Color.Gray.ToArgb() },
				{ PenType.FreezeBorder, Color.FromArgb(128, Color.FromArgb(ArrowBorderColor[ArrowImageType.Freeze])).ToArgb() },
				{ PenType.FreezeGround, Color.FromArgb(128, Color.FromArgb(ArrowGroundColor[ArrowImageType.Freeze])).ToArgb() },
				{ PenType.RollBorder, Color.FromArgb(128, Color.FromArgb(ArrowBorderColor[ArrowImageType.Roll])).ToArgb() },
				{ PenType.RollGround, Color.FromArgb(128, Color.FromArgb(ArrowGroundColor[ArrowImageType.Roll])).ToArgb() },
				{ PenType.Bpm, Color.Red.ToArgb() },
				{ PenType.Stop, Color.Green.ToArgb() },
			};
			BrushColor = new Dictionary<BrushType, int> {
				{ BrushType.Canvas, Color.White.ToArgb() },
				{ BrushType.HeaderText, Color.Black.ToArgb() },
				{ BrushType.OddBeat, Color.FromArgb(224, 224, 224).ToArgb() },
				{ BrushType.EvenBeat, Color.FromArgb(240, 240, 240).ToArgb() },
				{ BrushType.MeasureText, Color.Black.ToArgb() },
				{ BrushType.BpmText, Color.Red.ToArgb() },
				{ BrushType.Stop, Color.FromArgb(60, Color.Green).ToArgb() },
				{ BrushType.StopText, Color.Green.ToArgb() },
				{ BrushType.JudgeBelt, Color.Orange.ToArgb() },
			};
			// Several source names share one label, so easy and basic both show BASIC, and hard
			// and maniac both show EXPERT.
			NamingMap = new Dictionary<string, string> {
				{ "single", "SINGLE" }, { "double", "DOUBLE" }, { "couple", "COUPLE" }, { "solo", "SOLO" },
				{ "beginner", "BEGINNER" },
				{ "easy", "BASIC" }, { "basic", "BASIC" },
				{ "medium", "DIFFICULT" }, { "another", "DIFFICULT" },
				{ "hard", "EXPERT" }, { "maniac", "EXPERT" },
				{ "challenge", "CHALLENGE" }, { "smaniac", "CHALLENGE" },
			};
		}

		/// <summary>
		/// 譜面画像の下に描く再生オプションの行
		/// </summary>
		public string GetHeaderString() {
			// Each option label comes from EnumLabelAttribute.GetLabel, which falls back to the
			// enum name. The speed part reads like Speed:x2, or Speed:C300 in constant-speed mode.
			return "Speed:" + (PlayOption_SpeedConstant ? "C" : "x") + PlayOption_Speed.ToString()
				+ " | Turn:" + EnumLabelAttribute.GetLabel(PlayOption_Turn)
				+ " | Scroll:" + EnumLabelAttribute.GetLabel(PlayOption_Scroll)
				+ " | Arrow:" + EnumLabelAttribute.GetLabel(PlayOption_Arrow)
				+ " | Cut:" + EnumLabelAttribute.GetLabel(PlayOption_Cut)
				+ " | Freeze:" + EnumLabelAttribute.GetLabel(PlayOption_Freeze)
				+ " | Jump:" + EnumLabelAttribute.GetLabel(PlayOption_Jump)
				+ " | Mine:" + EnumLabelAttribute.GetLabel(PlayOption_Mine);
		}

		private static string settingPath {
			get { return Path.Combine(Application.StartupPath, Constant.SETTING_FILE_NAME); }
		}

		/// <summary>
		/// 設定を読み込む。ファイルがないか読めなければ既定値。
		/// </summary>
		public static UserPreference Load() {
			try {
				using (FileStream fs = File.OpenRead(settingPath)) {
					// Any exception, whether from a missing file, malformed XML or a wrong root
					// type, yields a fresh default object.
					return (UserPreference)new DataContractSerializer(typeof(UserPreference)).ReadObject(fs);
				}
			} catch (Exception) {
				return new UserPreference();
			}
		}

		public void Save() {
			// XmlWriter.Create replaces an existing file. Unlike in Load, write errors are not
			// caught here and reach the caller.
			using (XmlWriter w = XmlWriter.Create(settingPath, new XmlWriterSettings { Indent = true })) {
				new DataContractSerializer(typeof(UserPreference)).WriteObject(w, this);
			}
		}
	}
}
