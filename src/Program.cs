using System;
using System.Windows.Forms;

namespace StepViewer {
	static class Program {
		#region properties
		public static string copyright { get; private set; }
		#endregion properties

		#region methods
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			copyright = ((System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
				System.Reflection.Assembly.GetExecutingAssembly(),
				typeof(System.Reflection.AssemblyCopyrightAttribute)))
				.Copyright;
			Application.EnableVisualStyles();
			// This must run before any window is created, which is why it comes before
			// Application.Run.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}
		#endregion methods
	}
}
