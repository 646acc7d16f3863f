/*
 * Loads one chart file by choosing a parser from the file's lowercase extension and running it,
 * then exposes the parser's results through read-only pass-through properties. Any exception while
 * parsing, including an unsupported extension, swaps in an Analyzer_dummy built from the exception
 * message. Offset is copied from the parser once and afterwards changes independently of it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace StepViewer {
	/// <summary>
	/// 開いた譜面ファイル1つ分のデータ
	/// </summary>
	public class SongData {
		private IAnalyzer analyzer;

		public string SourceFilePath { get; private set; }
		public List<SequenceType> SequenceList { get { return analyzer.SequenceList; } }
		public List<SpeedEntry> SpeedEntries { get { return analyzer.SpeedEntries; } }
		public string MusicPath { get { return analyzer.MusicPath; } }
		public string Artist { get { return analyzer.Artist; } }
		public string DisplayBPM { get { return analyzer.DisplayBPM; } }
		public string TitleString {
			// The subtitle is joined with a space only when it is present, so Song and Sub give
			// Song Sub.
			get { return analyzer.Title + (string.IsNullOrEmpty(analyzer.SubTitle) ? string.Empty : " " + analyzer.SubTitle); }
		}
		/// <summary>
		/// 曲のオフセット（秒）。再生設定ウィンドウで変更される。
		/// </summary>
		public float Offset { get; set; }
		public List<double> VirtualBeatOfColumns { get; private set; }
		public object VirtualBeatOfColumnsLocker { get; private set; }

		/// <summary>
		/// 拡張子に合った解析を行う。読めないファイルはエラー譜面になる。
		/// </summary>
		public SongData(string filePath) {
			SourceFilePath = filePath;
			VirtualBeatOfColumns = new List<double>();
			VirtualBeatOfColumnsLocker = new object();
			string stepManiaPath = getStepManiaPath(filePath);
			try {
				switch (Path.GetExtension(filePath).ToLower()) {
					case ".sm":
						analyzer = new Analyzer_sm(filePath, stepManiaPath);
						break;
					case ".dwi":
						analyzer = new Analyzer_dwi(filePath, stepManiaPath);
						break;
					default:
						throw new NotSupportedException("対応していないファイル形式です: " + filePath);
				}
				analyzer.Analyze();
			} catch (Exception e) {
				analyzer = new Analyzer_dummy(e.Message);
				analyzer.Analyze();
			}
			Offset = analyzer.Offset;
		}

		/// <summary>
		/// 譜面の上にあるSongsフォルダを持つフォルダ。なければ空文字列。
		/// </summary>
		private static string getStepManiaPath(string filePath) {
			// Walks up from the file's folder, skipping the root. For .../SM/Songs/Pack/a.sm it
			// visits Pack, then Songs, and returns the SM folder.
			for (DirectoryInfo d = new FileInfo(filePath).Directory; d != null && d.Parent != null; d = d.Parent) {
				if (string.Equals(d.Name, "Songs", StringComparison.OrdinalIgnoreCase)) {
					return d.Parent.FullName;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 全譜面の画像を破棄する（次の描画で作り直される）
		/// </summary>
		public void ClearImage() {
			foreach (SequenceType st in SequenceList) {
				// Each sequence is disposed before its image references are dropped.
				st.Dispose();
				st.OriginalImage = null;
				st.ScaledImage = null;
			}
		}
	}
}
