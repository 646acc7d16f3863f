/*
 * Static helpers for the viewer: reading header values, ordering charts, mapping panel indices to
 * arrow directions and turn permutations, and choosing a beat class for coloring notes. It also
 * builds recolored arrow bitmaps from resources, plus path, rounding, file-format and combo-box
 * helpers. Several helpers read the static user preference on FormMain at call time, so its
 * current settings affect the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace StepViewer {
	class Util {
		#region static method

		/// <summary>
		/// Shared by every Shuffle branch of GetTurnMap.
		/// </summary>
		static Random random = new Random();
		
		public static double RoundTo3rdDecimalPlaces(double d) {
			// Rounds halves away from zero: 1.23456 becomes 1234.56 + 0.5, then truncates to 1235,
			// giving 1.235; -1.23456 gives -1.235 the same way.
			return (int)(d * 1000d + Math.Sign(d) * 0.5) / 1000d;
		}

		public static string ReplaceByNamingMap(string source) {
			// The lookup lowercases source, so only lowercase NamingMap keys can match; with no
			// match, source comes back with its case unchanged.
			if(FormMain.userPreference.NamingMap.ContainsKey(source.ToLower())) {
				return FormMain.userPreference.NamingMap[source.ToLower()];
			} else {
				return source;
			}
		}

		public static string GetCommonPath(List<string> files) {
			if(files == null || files.Count == 0) {
				return string.Empty;
			}

			// Starts from the first file's directory and only ever moves upward; for "C:\a\b\x.sm"
			// and "C:\a\c\y.sm", it stops at "C:\a", and the result is "C:\a\".
			string commonPath = Path.GetDirectoryName(files[0]);

			foreach(string file in files) {
				// This walks up one directory at a time until the path, with a separator after it
				// unless it is a root, is a prefix of the file, so "C:\ab" is no prefix of
				// "C:\abc\x". A null parent is treated as empty, which matches at index 0 and ends
				// the loop.
				while(file.IndexOf(commonPath == Path.GetPathRoot(commonPath) ? commonPath ?? string.Empty : commonPath + Path.DirectorySeparatorChar) != 0) {
					commonPath = Path.GetDirectoryName(commonPath);
				}
			}

			// A separator is added unless the result is a root, which already ends in one.
			if(commonPath != Path.GetPathRoot(commonPath)) {
				commonPath += Path.DirectorySeparatorChar;
			}

			return commonPath;
		}

		public static Bitmap MakeNewArrowImage(ArrowDirection direction, ArrowImageType imageType) {
			// 一時変化色指定のColorMapを作成
			ColorMap[] temporaryChangeColorMap = new ColorMap[2] {
				new ColorMap(), new ColorMap(),
			};
			// Black pixels in the resource take the border color and white pixels the ground color
			// set for this image type.
			temporaryChangeColorMap[0].OldColor = Color.Black;
			temporaryChangeColorMap[1].OldColor = Color.White;
			
			temporaryChangeColorMap[0].NewColor = Color.FromArgb(FormMain.userPreference.ArrowBorderColor[imageType]);
			temporaryChangeColorMap[1].NewColor = Color.FromArgb(FormMain.userPreference.ArrowGroundColor[imageType]);

			Bitmap arrow;
			switch (direction) {
				case ArrowDirection.Left:
				case ArrowDirection.Down:
				case ArrowDirection.Up:
				case ArrowDirection.Right:
					// The four straight directions share the up image and the four diagonals share
					// the up-left one; the switch below turns them into place.
					arrow = AppResource.up;
					break;
				case ArrowDirection.UpLeft:
				case ArrowDirection.UpRight:
				case ArrowDirection.DownLeft:
				case ArrowDirection.DownRight:
					arrow = AppResource.upleft;
					break;
				case ArrowDirection.Center: // センターパネル
					arrow = AppResource.center;
					break;
				default:
					// Any other ArrowDirection value is rejected.
					throw new InvalidOperationException("想定外のdirection");
			}

			arrow.MakeTransparent();

			Bitmap newArrow = new Bitmap(arrow);
			Graphics newGraphics = Graphics.FromImage(newArrow);
			// The copy is cleared first so that only the remapped drawing ends up in it.
			newGraphics.Clear(Color.Transparent);
			
			ImageAttributes ia = new ImageAttributes();
			try {
				ia.SetRemapTable(temporaryChangeColorMap);
				newGraphics.DrawImage(arrow, Rectangle.FromLTRB(0, 0, newArrow.Width, newArrow.Height), 0, 0, newArrow.Width, newArrow.Height, GraphicsUnit.Pixel, ia);
			} finally {
				if(ia != null) {
					ia.Dispose();
				}
			}
			newGraphics.Dispose();
			// RotateFlip turns clockwise: Left rotates the up image 270°, Down 180° and Right 90°,
			// and the diagonals turn up-left the same way. Up, UpLeft and Center are left as
			// drawn.
			switch (direction) {
				case ArrowDirection.Left:
					newArrow.RotateFlip(RotateFlipType.Rotate270FlipNone);
					break;
				case ArrowDirection.Down:
					newArrow.RotateFlip(RotateFlipType.Rotate180FlipNone);
					break;
				case ArrowDirection.Right:
					newArrow.RotateFlip(RotateFlipType.Rotate90FlipNone);
					break;
				case ArrowDirection.UpRight:
					newArrow.RotateFlip(RotateFlipType.Rotate90FlipNone);
					break;
				case ArrowDirection.DownLeft:
					newArrow.RotateFlip(RotateFlipType.Rotate270FlipNone);
					break;
				case ArrowDirection.DownRight:
					newArrow.RotateFlip(RotateFlipType.Rotate180FlipNone);
					break;
			}

			return newArrow;
		}

		/// <summary>
		/// Orders by game, then style, then difficulty. Names in the arrays rank by array position
		/// and come before any unlisted name; two unlisted names use string.Compare. Only
		/// difficulty is lowercased for lookup, so game and style must match the arrays' lowercase
		/// exactly; "easy" sorts before "Hard" (index 1 against 5).
		/// </summary>
		public static int SortSequence(KeyValuePair<string, SequenceType> v1, KeyValuePair<string, SequenceType> v2) {
			string[] gameArr = new string[] { "dance", "pump"};
			string[] styleArr = new string[] { "single", "double", "couple", "solo"};
			string[] difficultyArr = new string[] { "beginner", "easy", "basic", "medium", "another", "hard", "maniac" , "challenge", "smaniac" };
			int id1 = Array.IndexOf<string>(gameArr, v1.Value.Game);
			int id2 = Array.IndexOf<string>(gameArr, v2.Value.Game);
			int result;
			if(id1 == -1 && id2 == -1) {
				result = string.Compare(v1.Value.Game, v2.Value.Game);
			} else {
				if(id1 == -1) {
					result = +1;
				} else if(id2 == -1) {
					result = -1;
				} else {
					result = id1 - id2;
				}
			}
			if(result != 0) {
				return result;
			}
			// game同じならstyleで比較
			id1 = Array.IndexOf<string>(styleArr, v1.Value.Style);
			id2 = Array.IndexOf<string>(styleArr, v2.Value.Style);
			if(id1 == -1 && id2 == -1) {
				result = string.Compare(v1.Value.Style, v2.Value.Style);
			} else {
				if(id1 == -1) {
					result = +1;
				} else if(id2 == -1) {
					result = -1;
				} else {
					result = id1 - id2;
				}
			}
			if(result != 0) {
				return result;
			}
			// style同じならdifficultyで比較
			id1 = Array.IndexOf<string>(difficultyArr, v1.Value.Difficulty.ToLower());
			id2 = Array.IndexOf<string>(difficultyArr, v2.Value.Difficulty.ToLower());
			if(id1 == -1 && id2 == -1) {
				result = string.Compare(v1.Value.Difficulty, v2.Value.Difficulty);
			} else {
				if(id1 == -1) {
					result = +1;
				} else if(id2 == -1) {
					result = -1;
				} else {
					result = id1 - id2;
				}
			}
			return result;
		}

		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource, so the first binding already
		/// shows each Key label and returns its Value.
		/// </summary>
		public static void MakeComboBoxOfEnum<T>(ComboBox combo, params T[] enumArrow) {
			combo.DisplayMember = "Key";
			combo.ValueMember = "Value";

			// Enumリテラルをコンボボックスに登録
			var sources = new KeyValuePair<string, T>[enumArrow.Length];
			for (int i = 0; i < enumArrow.Length; i++) {
				sources[i] = new KeyValuePair<string, T>(EnumLabelAttribute.GetLabel(enumArrow[i]), enumArrow[i]);
			}
			combo.DataSource = sources;
		}

		/// <summary>
		/// Returns an index permutation for the chosen turn option. Any option not listed for a
		/// style, and any game or style not listed, falls through to the identity map at the end.
		/// </summary>
		public static int[] GetTurnMap(SequenceType sequenceType, PlayOption_Turn playOption_Turn) {
			switch (sequenceType.Game) {
				case "dance":
					switch (sequenceType.Style) {
						case "single":
						case "couple":
							switch (playOption_Turn) {
								case PlayOption_Turn.Left:
									// For single and couple, the second four entries repeat the
									// first four plus 4, so both halves turn the same way.
									return new int[] { 1, 3, 0, 2, 5, 7, 4, 6 };
								case PlayOption_Turn.Right:
									return new int[] { 2, 0, 3, 1, 6, 4, 7, 5 };
								case PlayOption_Turn.Mirror:
									return new int[] { 3, 2, 1, 0, 7, 6, 5, 4 };
								case PlayOption_Turn.LRFrip:
									return new int[] { 3, 1, 2, 0, 7, 5, 6, 4 };
								case PlayOption_Turn.UDFrip:
									return new int[] { 0, 2, 1, 3, 4, 6, 5, 7 };
								case PlayOption_Turn.Shuffle:
									// Draws random indices and rejects ones already used until
									// each of 0-3 is placed; the second half is shuffled
									// separately over 4-7, so the halves can differ.
									List<int> result = new List<int>() { -1, -1, -1, -1 };
									for (int i = 0; i < result.Count; i++) {
										int a;
										do {
											a = random.Next(result.Count);
										} while (result.Contains(a));
										result[i] = a;
									}
									List<int> tail = new List<int>() { -1, -1, -1, -1 };
									for (int i = 0; i < tail.Count; i++) {
										int a;
										do {
											a = random.Next(tail.Count) + 4;
										} while (tail.Contains(a));
										tail[i] = a;
									}
									result.AddRange(tail);
									return result.ToArray();
							}
							break;
						case "solo":
							switch (playOption_Turn) {
								case PlayOption_Turn.Left:
									return new int[] { 1, 3, 0, 4, 5, 2 };
								case PlayOption_Turn.Right:
									return new int[] { 2, 0, 5, 1, 3, 4 };
								case PlayOption_Turn.Mirror:
									return new int[] { 5, 4, 3, 2, 1, 0 };
								case PlayOption_Turn.LRFrip:
									return new int[] { 5, 4, 2, 3, 1, 0 };
								case PlayOption_Turn.UDFrip:
									return new int[] { 0, 1, 3, 2, 4, 5 };
								case PlayOption_Turn.Shuffle:
									// Solo shuffles all six indices together.
									List<int> result = new List<int>() { -1, -1, -1, -1, -1, -1 };
									for (int i = 0; i < result.Count; i++) {
										int a;
										do {
											a = random.Next(result.Count);
										} while (result.Contains(a));
										result[i] = a;
									}
									return result.ToArray();
							}
							break;
						case "double":
							// Double has no Left or Right entry, so those options return the
							// identity map.
							switch (playOption_Turn) {
								case PlayOption_Turn.Mirror:
									return new int[] { 7, 6, 5, 4, 3, 2, 1, 0 };
								case PlayOption_Turn.LRFrip:
									return new int[] { 7, 5, 6, 4, 3, 1, 2, 0 };
								case PlayOption_Turn.UDFrip:
									return new int[] { 0, 2, 1, 3, 4, 6, 5, 7 };
								case PlayOption_Turn.Shuffle:
									List<int> result = new List<int>() { -1, -1, -1, -1, -1, -1, -1, -1 };
									for (int i = 0; i < result.Count; i++) {
										int a;
										do {
											a = random.Next(result.Count);
										} while (result.Contains(a));
										result[i] = a;
									}
									return result.ToArray();
							}
							break;
					}
					break;
			}

			// The identity map has ten entries, enough for the largest panel index GetDirection
			// handles.
			return new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
		}

		/// <summary>
		/// 指定したキーのデータを返す
		/// ※ キーが存在しない場合は、空文字列を返す。
		/// </summary>
		/// <param name="data"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string GetHeaderData(Dictionary<string, string> data, string key) {
			// A missing key gives an empty string, so callers can split or parse the result
			// without a null check.
			if(!data.ContainsKey(key)) {
				return string.Empty;
			}
			return data[key];
		}

		/// <summary>
		/// DrawCommandを、ノーマルタイプで上書きするかどうかを引数に、ImageType（HoldやRollやMineや、ノーマルなら拍子）を返す。
		/// ADD: Pumpの場合は、拍子はPhaseと呼ぶ。PhaseにしてImageTypeを返す。
		/// PlayOption_Arrow.Noteを上書き引数とすると、小節区切り線基準。それ以外だと、色枠基準。
		/// </summary>
		/// <returns></returns>
		public static ArrowImageType GetImageType(DrawCommand dc, bool forceNormalType, PlayOption_Arrow arrowType) {
			// With forceNormalType set, freezes, rolls and mines are classed by their beat like
			// normal notes. A divisor of Else reaches the break and returns Unknown.
			switch(forceNormalType ? CommandType.Normal : dc.CommandType) {
				case CommandType.Normal:
					switch(GetDivisor(dc.BeatNumerator, dc.BeatDenominator, arrowType)) {
						case ArrowDivisor.D4:
							return ArrowImageType.D4;
						case ArrowDivisor.D8:
							return ArrowImageType.D8;
						case ArrowDivisor.D12:
							return ArrowImageType.D12;
						case ArrowDivisor.D16:
							return ArrowImageType.D16;
						case ArrowDivisor.D24:
							return ArrowImageType.D24;
						case ArrowDivisor.D32:
							return ArrowImageType.D32;
						case ArrowDivisor.D48:
							return ArrowImageType.D48;
						case ArrowDivisor.D64:
							return ArrowImageType.D64;
						case ArrowDivisor.Phase1:
							return ArrowImageType.Phase1;
						case ArrowDivisor.Phase2:
							return ArrowImageType.Phase2;
						case ArrowDivisor.Phase3:
							return ArrowImageType.Phase3;
						case ArrowDivisor.Phase4:
							return ArrowImageType.Phase4;
					}
					break;
				case CommandType.Freeze:
					return ArrowImageType.Freeze;
				case CommandType.Roll:
					return ArrowImageType.Roll;
				case CommandType.Mine:
					return ArrowImageType.Mine;
			}
			return ArrowImageType.Unknown;
		}

		/// <summary>
		/// 矢印画像のTailを作る（Bitmapを返値に回すと配置が上手くいかなくなるのでAction）
		/// </summary>
		/// <param name="arrow"></param>
		/// <param name="border"></param>
		/// <param name="ground"></param>
		[Obsolete]
		public static void ConvertForTail(Bitmap arrow, Color border, Color ground) {
			// 縦方向
			Color pixel;
			// Column pass: the first opaque pixel becomes border, later opaque non-border pixels
			// become ground, and the pixel just before the next fully transparent one becomes
			// border; a run that reaches the bottom edge ends in border. Name is "0" only for an
			// unnamed color whose ARGB value is zero.
			for(int x = 0; x < arrow.Width; x++) {
				bool remained = false;
				for(int y = 0; y < arrow.Height; y++) {
					pixel = arrow.GetPixel(x, y);
					if(remained) {
						if(pixel.Name == "0") {	// 完全に透明（黒透過ではない）
							arrow.SetPixel(x, y - 1, border);
							remained = false;
						} else if(pixel != border) {
							arrow.SetPixel(x, y, ground);
						}
					} else {
						if(pixel.Name != "0") {
							arrow.SetPixel(x, y, border);
							remained = true;
						}
					}
					if(remained && y == arrow.Height - 1) {
						arrow.SetPixel(x, y, border);
					}
				}
			}

			// 横方向
			for(int y = 0; y < arrow.Height; y++) {
				// The same pass runs along each row, so the border also closes the shape's left
				// and right edges.
				bool remained = false;
				for(int x = 0; x < arrow.Width; x++) {
					pixel = arrow.GetPixel(x, y);
					if(remained) {
						if(pixel.Name == "0") {	// 完全に透明（黒透過ではない）
							arrow.SetPixel(x - 1, y, border);
							remained = false;
						} else if(pixel != border) {
							arrow.SetPixel(x, y, ground);
						}
					} else {
						if(pixel.Name != "0") {
							arrow.SetPixel(x, y, border);
							remained = true;
						}
					}
					if(remained && x == arrow.Width - 1) {
						arrow.SetPixel(x, y, border);
					}
				}
			}

			// 左右両端の間を埋める
			for(int x = 1; x < arrow.Width - 1; x++) {
				for(int y = 0; y < arrow.Height; y++) {
					pixel = arrow.GetPixel(x, y);
					if(pixel.Name != "0") {
						arrow.SetPixel(x, y, ground);
						break;
					}
				}
			}
		}

		/// <summary>
		/// ファイルの拡張子を引数にSaveFileDialogで使うImageFormatを返す
		/// </summary>
		/// <param name="extention"></param>
		/// <returns></returns>
		public static ImageFormat GetFormatByFileExtention(string extention) {
			// Compared case-sensitively with the dot, so ".JPG", ".jpeg", ".png" and anything else
			// give PNG.
			switch(extention) {
				case ".jpg":
					return ImageFormat.Jpeg;
				case ".bmp":
					return ImageFormat.Bmp;
				case ".gif":
					return ImageFormat.Gif;
				default:
					return ImageFormat.Png;
			}
		}

		public static ArrowDivisor GetDivisor(int numerator, int denominator, PlayOption_Arrow arrow) {
			switch(arrow) {
			case PlayOption_Arrow.Note:
				// GetGcd(0, d) returns d, so a numerator of 0 with denominator 8 gives 8*4/8 = 4,
				// which is D4; 2/8 gives gcd 2 and 8*4/2 = 16, which is D16. A denominator of 0
				// throws DivideByZeroException inside GetGcd.
				int gcd = GetGcd(numerator, denominator);
				switch(denominator * 4 / gcd) {
					case 1:
					case 2:
					case 4:
						return ArrowDivisor.D4;
					case 8:
						return ArrowDivisor.D8;
					case 3:
					case 6:
					case 12:
						return ArrowDivisor.D12;
					case 16:
						return ArrowDivisor.D16;
					case 24:
						return ArrowDivisor.D24;
					case 32:
						return ArrowDivisor.D32;
					case 48:
						return ArrowDivisor.D48;
					case 64:
						return ArrowDivisor.D64;
					default:
						return ArrowDivisor.Else;
				}
			case PlayOption_Arrow.Rainbow:
				// Uses the fractional part: 0 and values above 0.75 give Phase1, (0, 0.25] Phase2,
				// (0.25, 0.5] Phase3, (0.5, 0.75] Phase4; 5/4 leaves 0.25, which gives Phase2.
				float phaseBar = (float)numerator / (float)denominator % 1;
				if(0 < phaseBar && phaseBar <= (1f / 4f)) {
					return ArrowDivisor.Phase2;
				} else if ((1f / 4f) < phaseBar && phaseBar <= (2f / 4f)) {
					return ArrowDivisor.Phase3;
				} else if ((2f / 4f) < phaseBar && phaseBar <= (3f / 4f)) {
					return ArrowDivisor.Phase4;
				} else {
					return ArrowDivisor.Phase1;
				}
			default:
				return ArrowDivisor.Else;
			}
		}

		/// <summary>
		/// Euclid's method by recursion: (6, 4) goes to (4, 2), where 4 % 2 is 0, so it returns 2.
		/// b must not be zero.
		/// </summary>
		public static int GetGcd(int a, int b) {
			a = a % b;
			if(a != 0) {
				return GetGcd(b, a);
			} else {
				return b;
			}
		}

		/// <summary>
		/// The dance styles single, double and couple repeat a four-direction pattern every four
		/// indices, solo has six, and pump repeats five every five. An unlisted game or style, or
		/// an index outside these ranges, gives Center.
		/// </summary>
		public static ArrowDirection GetDirection(SequenceType sequenceType, int index) {
			switch (sequenceType.Game) {
				case "dance":
					switch (sequenceType.Style) {
						case "single":
						case "double":
						case "couple":
							switch(index) {
								case 0: case 4:
									return ArrowDirection.Left;
								case 1: case 5:
									return ArrowDirection.Down;
								case 2: case 6:
									return ArrowDirection.Up;
								case 3: case 7:
									return ArrowDirection.Right;
							}
							break;
						case "solo":
							switch(index) {
								case 0:
									return ArrowDirection.Left;
								case 1:
									return ArrowDirection.UpLeft;
								case 2:
									return ArrowDirection.Down;
								case 3:
									return ArrowDirection.Up;
								case 4:
									return ArrowDirection.UpRight;
								case 5:
									return ArrowDirection.Right;
							}
							break;
					}
					break;
				case "pump":
					switch(index) {
						case 0: case 5:
							return ArrowDirection.DownLeft;
						case 1: case 6:
							return ArrowDirection.UpLeft;
						case 2: case 7:
							return ArrowDirection.Center;
						case 3: case 8:
							return ArrowDirection.UpRight;
						case 4: case 9:
							return ArrowDirection.DownRight;
					}
					break;
            }
			return ArrowDirection.Center;
		}

		#endregion static method
	}
}
