/*
 * Builds a FormMain the way startup does for each window test and gives tests a way in. Private
 * fields and methods are reached by name through reflection, Pump runs the UI message loop while
 * playback posts work back, and Answer replies to a modal dialog from inside that dialog's own
 * loop. The constructor and Dispose both delete the setting file, so each window starts and ends
 * without saved settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// FormMain keeps its settings in one static UserPreference and one setting.xml, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StepViewer.Tests {
	/// <summary>
	/// テスト共通の準備: Program.Mainと同じようにFormMainを作って表示し、非公開メンバーにはリフレクションで届く。
	/// </summary>
	sealed class Window : IDisposable {
		const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		public static readonly string SettingPath = Path.Combine(Application.StartupPath, Constant.SETTING_FILE_NAME);
		public readonly FormMain Form;

		/// <summary>
		/// 設定ファイルのない状態から開く。テストホストのコマンドライン引数（--port など）はエラー譜面として開かれる。
		/// </summary>
		public Window() {
			File.Delete(SettingPath);
			typeof(Program).GetProperty("copyright", all).SetValue(null, ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
				typeof(Program).Assembly, typeof(AssemblyCopyrightAttribute))).Copyright);
			Form = new FormMain();
			Form.Show();
			// This lets the messages queued by Show run before the test touches controls.
			Application.DoEvents();
		}

		public static T Field<T>(object owner, string name) {
			// GetField gives null for an unknown name, so a misspelt name ends in a
			// NullReferenceException here.
			return (T)owner.GetType().GetField(name, all).GetValue(owner);
		}

		public T Get<T>(string name) {
			return Field<T>(Form, name);
		}

		public object Call(string name, params object[] args) {
			return typeof(FormMain).GetMethod(name, all).Invoke(Form, args);
		}

		public SequenceType Selected { get { return Get<SequenceType>("selectedSequence"); } }

		/// <summary>
		/// コマンドライン引数やドロップと同じ経路で開き、譜面一覧の index 番目を選ぶ。
		/// </summary>
		public void Open(string path, int index = 0) {
			Call("acceptFiles", new[] { path }, null);
			// Setting SelectedIndex runs the list's selection handling, which is how the chosen
			// chart becomes Selected.
			Get<ListControl>("inputSequenceSelector").SelectedIndex = index;
		}

		/// <summary>
		/// 再生スレッドがUIスレッドに頼んだ処理を、条件が満たされるまで（長くて10秒）処理する。
		/// </summary>
		public void Pump(Func<bool> done) {
			DateTime limit = DateTime.Now.AddSeconds(10);
			// The loop gives up silently at the limit, and the assertion that follows reports the
			// failure.
			while (!done() && DateTime.Now < limit) {
				Application.DoEvents();
			}
		}

		/// <summary>
		/// 次に開くモーダルダイアログ（型名で指定）に、テストから答える。ダイアログのメッセージループのタイマーで待つ。
		/// </summary>
		public void Answer(string dialogType, Action<Form> answer) {
			// A Windows Forms timer ticks on the UI thread, so its handler also runs inside the
			// message loop of a modal dialog that blocks the caller.
			Timer timer = new Timer { Interval = 10 };
			timer.Tick += (sender, e) => {
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == dialogType && f.Visible);
				if (dialog == null) {
					return;
				}
				// Monoのファイルダイアログは一覧の画像の縮小版を別スレッドで作り、ロックを持ったままこのスレッドを待つ。
				// 閉じるときも同じロックを取るので、ロックが空いているときにそれを持って答える。
				object creator = dialog.Controls.OfType<ListView>().Select(v => v.GetType().GetField("thumbCreator", all)?.GetValue(v)).FirstOrDefault(c => c != null);
				// Without a thumbnail creator, a new object that nothing else holds is locked, so
				// TryEnter succeeds at once.
				object thumbnails = creator == null ? new object() : Field<object>(creator, "lockobject");
				if (!System.Threading.Monitor.TryEnter(thumbnails)) {
					return;
				}
				try {
					// Disposing first stops further ticks, so the answer runs once even if it
					// opens a nested loop.
					timer.Dispose();
					answer(dialog);
				} finally {
					System.Threading.Monitor.Exit(thumbnails);
				}
			};
			timer.Start();
		}

		public void Dispose() {
			Form.Close();
			Form.Dispose();
			// Closing can write the setting file, as the exit test shows, so it is deleted again.
			File.Delete(SettingPath);
		}
	}
}
