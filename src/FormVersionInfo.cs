using System;
using System.Windows.Forms;

namespace StepViewer {
	public partial class FormVersionInfo : Form {
		public FormVersionInfo() {
			InitializeComponent();
			// This is set after InitializeComponent, which creates lblVersion.
			lblVersion.Text = Application.ProductName + " " + Application.ProductVersion
				+ Environment.NewLine + Program.copyright
				+ Environment.NewLine + Application.CompanyName;
		}
	}
}
