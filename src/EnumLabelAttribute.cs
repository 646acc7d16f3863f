/*
 * Attaches display labels to enum fields and looks them up by value.
 */
using System;

namespace StepViewer {
	/// <summary>
	/// 列挙値の表示名
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumLabelAttribute : Attribute {
		public string Label { get; private set; }

		public EnumLabelAttribute(string label) {
			Label = label;
		}

		/// <summary>
		/// 列挙値の表示名を返す。表示名がなければ値の名前。
		/// </summary>
		public static string GetLabel(object value) {
			// An undefined or combined value has no matching field, so its ToString text is
			// returned.
			var field = value.GetType().GetField(value.ToString());
			var attr = field == null ? null : (EnumLabelAttribute)GetCustomAttribute(field, typeof(EnumLabelAttribute));
			return attr == null ? value.ToString() : attr.Label;
		}
	}
}
