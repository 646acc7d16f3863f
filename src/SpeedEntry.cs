/*
 * Describes one tempo change or stop at a beat, with an ordering for sorting and a start-time
 * calculation for a sorted list.
 */
using System;
using System.Collections.Generic;

namespace StepViewer {
	/// <summary>
	/// 速度変化（BPM変化または停止）1件
	/// </summary>
	public class SpeedEntry : IComparable<SpeedEntry> {
		public bool IsBpm { get; private set; }
		public double Beat { get; private set; }
		public float BpmValue { get; private set; }
		/// <summary>
		/// 停止時間（秒）。BPM変化では0。
		/// </summary>
		public float StopValue { get; private set; }
		public double StartSeconds { get; private set; }

		public SpeedEntry(bool isBpm, double beat, float value) {
			IsBpm = isBpm;
			Beat = beat;
			BpmValue = isBpm ? value : 0;
			StopValue = isBpm ? 0 : value;
		}

		/// <summary>
		/// 譜面時間順。同じ譜面時間ではBPM変化が停止より先。
		/// </summary>
		public int CompareTo(SpeedEntry other) {
			int result = Beat.CompareTo(other.Beat);
			// false sorts before true, so the reversed flag comparison puts BPM first:
			// false.CompareTo(true) is -1.
			return result != 0 ? result : other.IsBpm.CompareTo(IsBpm);
		}

		/// <summary>
		/// 並べ替え済みのリストに開始時刻を設定する。停止はその時点のBPMを引き継ぐ。
		/// </summary>
		public static void MakeStartSeconds(List<SpeedEntry> entries) {
			for (int i = 0; i < entries.Count; i++) {
				SpeedEntry s = entries[i];
				if (i == 0) {
					// The first entry gets 0 seconds whatever its beat.
					s.StartSeconds = 0;
					continue;
				}
				SpeedEntry prev = entries[i - 1];
				// The time since the previous entry is its stop plus the beats between them at its
				// BPM. For BPM 120 at beat 0, a 1.5 s stop at beat 4 and BPM 240 at beat 8, the
				// start times are 0, 2 and 2 + 1.5 + 2 = 5.5.
				s.StartSeconds = prev.StartSeconds + prev.StopValue + (s.Beat - prev.Beat) * 60 / prev.BpmValue;
				if (!s.IsBpm) {
					s.BpmValue = prev.BpmValue;
				}
			}
		}
	}
}
