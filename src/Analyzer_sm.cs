/*
 * Reads a step chart text file, removes "//" comments and leading spaces, and splits the rest into
 * "#KEY:value;" sections. NOTES sections become SequenceType objects, each given the text after
 * its property fields and this analyzer; every other section lands in the header dictionary that
 * Title, Artist and the like read. Analyze must run first, since it fills SequenceList, MusicPath,
 * SpeedEntries (from BPMS and STOPS) and Offset. ReadSequence is called later with one chart's
 * note text and turns it into DrawCommand objects, linking each hold or roll head to its tail.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace StepViewer {
	public class Analyzer_sm : IAnalyzer {
		#region variables/properties
		string filePath;
		string stepManiaPath;
		/// <summary>
		/// Keys are section names exactly as written, compared case-sensitively; when a section
		/// name repeats, the later value replaces the earlier one.
		/// </summary>
		protected Dictionary<string, string> headerData;

		public List<SpeedEntry> SpeedEntries { get; protected set; }
		public List<SequenceType> SequenceList { get; protected set; }
		/// <summary>
		/// A plain field rather than an auto-property, because float.TryParse in Analyze writes it
		/// through an out argument.
		/// </summary>
		protected float offset;
		public float Offset { get { return offset; } }
		public string MusicPath { get ; protected set; }

		public string Title { get { return Util.GetHeaderData(headerData, "TITLE"); } }
		public string SubTitle { get { return Util.GetHeaderData(headerData, "SUBTITLE"); } }
		public string Artist { get { return Util.GetHeaderData(headerData, "ARTIST"); } }
		public string DisplayBPM { get { return Util.GetHeaderData(headerData, "DISPLAYBPM"); } }

		#endregion variables/properties

		#region constructor
		/// <summary>
		/// Only stores the paths; no file is opened until Analyze runs. stepManiaPath replaces a
		/// leading dot in the MUSIC header.
		/// </summary>
		public Analyzer_sm(string filePath, string stepManiaPath) {
			this.filePath = filePath;
			this.stepManiaPath = stepManiaPath;
		}
		#endregion constructor

		#region method

		/// <summary>
		/// sm/ssmのファイルパスを引数にparse,analyze runを行う
		/// </summary>
		public virtual void Analyze() {

			// 初期化
			headerData = new Dictionary<string, string>();

			// フィールド初期化
			SequenceList = new List<SequenceType>();
			// とりあえずStreamReaderで取得
			string text;
			// File.OpenText decodes as UTF-8; the Shift-JIS read further down is the fallback.
			using(StreamReader sr = File.OpenText(filePath)) {
				text = sr.ReadToEnd();
			}

			// パターンを作成
			// ※ コメントアウト
			Regex regexComment = new Regex(@"//.*$", RegexOptions.Multiline);
			// ※ 先頭のスペース
			Regex regexBlank = new Regex(@"^ *", RegexOptions.Multiline);

			// Lazy groups cut the key at the first colon and the value at the first semicolon,
			// with Singleline letting values span lines; "#TITLE:Foo;" gives section "TITLE" and
			// value "Foo".
			Regex regexSection = new Regex(@"#(?<section>.*?):(?<value>.*?);", RegexOptions.Singleline);
			// Anchored at the start of a NOTES value, it takes six colon-terminated fields,
			// splitting the first at its first '-'; "dance-single:x:Hard:9:r:" yields game "dance"
			// and style "single".
			Regex regexSequenceProp = new Regex(@"^(?<game>.*?)-(?<style>.*?):(?<sequenceName>.*?):(?<difficulty>.*?):(?<level>.*?):(?<radar>.*?):", RegexOptions.Singleline);
			// Without Singleline, the MUSIC value here must end on its own line.
			Regex regexBackground = new Regex(@"#(?<section>MUSIC):(?<value>.*?);");
			// ".\Songs\a.ogg" with a stepManiaPath of "C:\SM" becomes "C:\SM\Songs\a.ogg"; only
			// the first character is replaced.
			Regex regexStepManiaPath = new Regex(@"^\.");

			// コメントなどを消す
			text = regexComment.Replace(text, string.Empty);
			// Both removals run before section matching, so a '#' or ';' inside a comment cannot
			// open or close a section.
			text = regexBlank.Replace(text, string.Empty);

			// 各セクション
			var matchess = regexSection.Matches(text);
			foreach (Match matches in matchess) {
				// #NOTESのセクションだったら
				if (matches.Groups["section"].Value == "NOTES") {
					// If the value does not fit the pattern, every group below reads as an empty
					// string.
					Match m1 = regexSequenceProp.Match(matches.Groups["value"].Value);
					string game = m1.Groups["game"].Value.Trim();
					string style = m1.Groups["style"].Value.Trim();
					string sequenceName = m1.Groups["sequenceName"].Value.Trim();
					string difficulty = m1.Groups["difficulty"].Value.Trim();
					string level = m1.Groups["level"].Value.Trim();
					// Replacing the matched prefix removes all six property fields, so this holds
					// the note rows that follow them, not the radar field alone.
					string radar = regexSequenceProp.Replace(matches.Groups["value"].Value, string.Empty);
					SequenceType st = new SequenceType(game, style, sequenceName, difficulty, level, radar, this);
					SequenceList.Add(st);
				} else {
					// ヘッダーだったら
					headerData[matches.Groups["section"].Value] = matches.Groups["value"].Value;
				}
			}

			// Writing the expanded value back means later reads of the MUSIC header see the full
			// path.
			string pathBase = regexStepManiaPath.Replace(Util.GetHeaderData(headerData, "MUSIC"), stepManiaPath);
			headerData["MUSIC"] = pathBase;

			// 音楽ファイルを用意する
			// ※ そのままで無理だったらShift-JISで読み直す
			string path = (Path.IsPathRooted(pathBase) ? string.Empty : Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar) + pathBase;

			// A file name decoded wrongly from UTF-8 will not exist on disk, so the file is read
			// again as Shift-JIS and only MUSIC is taken from that text; all other headers keep
			// their UTF-8 values.
			if(!File.Exists(path)) {
				// ファイルを再読み込み
				using(StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("shift-jis"))) {
					text = sr.ReadToEnd();
				}
				Match m = regexBackground.Match(text);
				if(m.Success) {
					// Stores the raw value; the dot expansion is applied again just below.
					headerData[m.Groups["section"].Value] = m.Groups["value"].Value;
				}
			}

			// Unlike the path checked above, MusicPath is not joined to the chart's directory when
			// it is relative.
			pathBase = regexStepManiaPath.Replace(Util.GetHeaderData(headerData, "MUSIC"), stepManiaPath);
			MusicPath = pathBase;

			// 速度変化
			SpeedEntries = this.makeSpeedEntries();
			// A missing or non-numeric OFFSET counts as 0. The parse takes a dot as the decimal
			// separator in every culture.
			if(!float.TryParse(Util.GetHeaderData(headerData, "OFFSET"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out offset)) {
				offset = 0;
			}
		}

		/// <summary>
		/// 速度変化エントリーを作成
		/// </summary>
		/// <returns></returns>
		private List<SpeedEntry> makeSpeedEntries() {
			// Merges BPM changes and stops into one list of "beat=value" entries, flagged true for
			// BPM and false for stop.
			List<SpeedEntry> result = new List<SpeedEntry>();
			// Empty pieces are dropped, so a trailing comma or a missing header adds no entries.
			string[] speeds = Util.GetHeaderData(headerData, "BPMS").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach(string s in speeds) {
				string[] d = s.Split(new char[] { '=' });
				// "0.000=150.000" gives beat 0 and value 150; a piece without '=' or with a
				// non-numeric part throws.
				result.Add(new SpeedEntry(true, double.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture)));
			}
			string[] stops = Util.GetHeaderData(headerData, "STOPS").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach(string s in stops) {
				string[] d = s.Split(new char[] { '=' });
				result.Add(new SpeedEntry(false, double.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture)));
			}

			// Sorting uses SpeedEntry's own ordering, and MakeStartSeconds then gets the merged,
			// sorted list.
			result.Sort();
			SpeedEntry.MakeStartSeconds(result);

			return result;
		}

		/// <summary>
		/// 譜面情報を取得
		/// </summary>
		/// <param name="notesDataRaw"></param>
		/// <param name="st"></param>
		/// <returns></returns>
		public List<DrawCommand> ReadSequence(string notesDataRaw, SequenceType st) {
			List<DrawCommand> result = new List<DrawCommand>();
			// Per panel, these hold a freeze or roll head still waiting for its '3' tail; null
			// means no hold is open on that panel.
			DrawCommand[] freezing = new DrawCommand[st.PanelCount];
			DrawCommand[] rolling = new DrawCommand[st.PanelCount];
			// ノーツ記号、小節区切り、改行以外を取り除く
			notesDataRaw = Regex.Replace(notesDataRaw, @"[^0-4M," + "\r\n" + "]*", string.Empty);
			// ※ 半角カンマで小節毎に分けられた配列になる。
			string[] measures = notesDataRaw.Split(new char[] { ',' });
			// The measure count is the number of comma pieces, so a trailing comma adds one empty
			// measure with no rows.
			st.SetMeasureCount(measures.Length);
			for(int i = 1; i <= st.MeasureCount; i++) {   // i: 小節のインデックス
				// Blank lines are dropped, so a measure that begins with a newline after its comma
				// gets no extra row.
				string[] lines = measures[i - 1].Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
				for (int j = 0; j < lines.Length; j++) {
					#region 各パネルでループ
					for (int k = 0; k < st.PanelCount; k++) {
						ArrowDirection ad = Util.GetDirection(st, k);
						// A row shorter than PanelCount throws IndexOutOfRangeException here.
						char ctmp = lines[j][k];
						int totalLines = lines.Length;
						// Uses the current measure's row count; in measure 2 (i=2) with 8 rows,
						// row 3 gives ((1*8)+3)*4 = 44.
						int line = ((i - 1) * totalLines + j) * 4;

						// '0' and any other character add nothing.
						switch(ctmp) {
							case '1':
								// ノーマルノーツの時
								result.Add(new DrawCommand(line, totalLines, k, CommandType.Normal, ad, st));
								break;
							case 'M':
								result.Add(new DrawCommand(line, totalLines, k, CommandType.Mine, ad, st));
								break;
							case '2':
								// freezeノーツの時
								freezing[k] = new DrawCommand(line, totalLines, k, CommandType.Freeze, ad, st);
								result.Add(freezing[k]);
								break;
							case '4':
								rolling[k] = new DrawCommand(line, totalLines, k, CommandType.Roll, ad, st);
								result.Add(rolling[k]);
								break;
							// Closes whichever head is open on this panel, or both if a freeze and
							// a roll are open; with none open, the '3' is ignored. Tails reach the
							// caller only through NextCommand, never in result.
							case '3':
								if(freezing[k] != null) {
									freezing[k].NextCommand = new DrawCommand(line, totalLines, k, CommandType.Freeze, ad, st);
									freezing[k] = null;
								}
								if(rolling[k] != null) {
									rolling[k].NextCommand = new DrawCommand(line, totalLines, k, CommandType.Roll, ad, st);
									rolling[k] = null;
								}
								break;
						}
					}
					#endregion 各パネルでループ
				}
			}

			return result;
		}
		#endregion method
	}
}
