/*
 * Scales integer and float values, points, sizes and rectangles by a fixed factor: Execute
 * multiplies, Restore divides, and both round by adding 0.5 and then truncating.
 */
using System.Drawing;

namespace StepViewer {
	class Scaler {
		public float Scale { get; private set; }

		public Scaler(float scale) {
			this.Scale = scale;
		}

		public int Execute(int target) {
			// With Scale 1.5, 7 becomes 10.5 + 0.5 = 11; because truncation goes toward zero, -3
			// becomes -4.5 + 0.5 = -4.
			return (int)(target * Scale + 0.5f);
		}
		public int Restore(int target) {
			return (int)(target / Scale + 0.5f);
		}

		public int Execute(float target) {
			return (int)(target * Scale + 0.5f);
		}
		public float ExecuteF(float target) {
			return target * Scale;
		}

		/// <summary>
		/// Each coordinate goes through the rounding Execute(float), so the result is whole
		/// numbers, unlike ExecuteF(float).
		/// </summary>
		public PointF ExecuteF(PointF target) {
			target.X = Execute(target.X);
			target.Y = Execute(target.Y);
			return target;
		}
		public Point Execute(Point target) {
			target.X = Execute(target.X);
			target.Y = Execute(target.Y);
			return target;
		}
		public Point Restore(Point target) {
			target.X = Restore(target.X);
			target.Y = Restore(target.Y);
			return target;
		}

		public SizeF ExecuteF(SizeF target) {
			target.Width = Execute(target.Width);
			target.Height = Execute(target.Height);
			return target;
		}
		public Size Execute(Size target) {
			target.Width = Execute(target.Width);
			target.Height = Execute(target.Height);
			return target;
		}
		public Size Restore(Size target) {
			target.Width = Restore(target.Width);
			target.Height = Restore(target.Height);
			return target;
		}

		/// <summary>
		/// Location and size are each rounded before Rectangle.Round, so the result can differ from
		/// rounding the raw edges.
		/// </summary>
		public Rectangle Execute(RectangleF target) {
			target.Location = ExecuteF(target.Location);
			target.Size = ExecuteF(target.Size);
			return Rectangle.Round(target);
		}
		public Rectangle Execute(Rectangle target) {
			target.Location = Execute(target.Location);
			target.Size = Execute(target.Size);
			return target;
		}
		public Rectangle Restore(Rectangle target) {
			target.Location = Restore(target.Location);
			target.Size = Restore(target.Size);
			return target;
		}
	}
}
