/*
 * Flips vertical positions inside BaseRectangle when the user's scroll option is Reverse, and
 * otherwise returns them unchanged; it reads the preference on every call.
 */
using System.Drawing;

namespace StepViewer {
	/// <summary>
	/// 左スクロール、右スクロールの切り替えの差分を取るクラス
	/// </summary>
	public class ScrollAdjuster {
		public Rectangle BaseRectangle { get; set; }
		bool Reverse { get { return FormMain.userPreference.PlayOption_Scroll == PlayOption_Scroll.Reverse; } }
		
		public Rectangle Adjust(Rectangle r) {
			if(Reverse) {
				// Base top 10 and bottom 110 with r top 20 and bottom 40 give top 10+(110-40)=80
				// and bottom 110+(10-20)=100, so the height of 20 is kept.
				return Rectangle.FromLTRB(
					r.Left,
					BaseRectangle.Top + (BaseRectangle.Bottom - r.Bottom),
					r.Right,
					BaseRectangle.Bottom + (BaseRectangle.Top - r.Top));
			} else {
				return r;
			}
		}

		public RectangleF Adjust(RectangleF r) {
			if(Reverse) {
				return RectangleF.FromLTRB(
					r.Left,
					BaseRectangle.Top + (BaseRectangle.Bottom - r.Bottom),
					r.Right,
					BaseRectangle.Bottom + (BaseRectangle.Top - r.Top));
			} else {
				return r;
			}
		}

		public int Adjust(int y) {
			return Reverse ? BaseRectangle.Top + (BaseRectangle.Bottom - y) : y;
		}

		public float Adjust(float y) {
			return Reverse ? BaseRectangle.Top + (BaseRectangle.Bottom - y) : y;
		}
	}
}
