/*
 * Checks UserPreference against the setting file beside the executable: values survive Save and
 * Load, a broken or absent file yields defaults, and some drawing values are derived from others.
 * The tests that write the file delete it in finally, so no later test starts from their settings.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace StepViewer.Tests {
	public class UserPreferenceTests {
		/// <summary>
		/// This is the same path that Window deletes around each window test.
		/// </summary>
		static readonly string settingPath = Path.Combine(Application.StartupPath, Constant.SETTING_FILE_NAME);

		[Fact]
		public void SettingsSurviveSaveAndLoad() {
			var pref = new UserPreference();
			pref.PlayOption_Speed = 2.5f;
			pref.PlayOption_SpeedConstant = true;
			pref.PlayOption_Turn = PlayOption_Turn.Mirror;
			pref.ArrowGroundColor[ArrowImageType.D8] = Color.Teal.ToArgb();
			pref.BrushColor[BrushType.Canvas] = Color.Navy.ToArgb();
			pref.TextFont = new Font(FontFamily.GenericMonospace, 12F, FontStyle.Bold);
			pref.FormBounds = new Rectangle(10, 20, 300, 400);
			pref.SaveFormBounds = true;
			pref.LastSequnceDifficulty = "EXPERT";
			// This is set only to show that Load does not bring it back.
			pref.TurnMap = new[] { 3, 2, 1, 0 };
			try {
				pref.Save();
				var loaded = UserPreference.Load();

				Assert.Equal(2.5f, loaded.PlayOption_Speed);
				Assert.True(loaded.PlayOption_SpeedConstant);
				Assert.Equal(PlayOption_Turn.Mirror, loaded.PlayOption_Turn);
				Assert.Equal(Color.Teal.ToArgb(), loaded.ArrowGroundColor[ArrowImageType.D8]);
				Assert.Equal(Color.Navy.ToArgb(), loaded.BrushColor[BrushType.Canvas]);
				Assert.Equal(12F, loaded.TextFont.Size);
				Assert.True(loaded.TextFont.Bold);
				Assert.Equal(new Rectangle(10, 20, 300, 400), loaded.FormBounds);
				Assert.True(loaded.SaveFormBounds);
				Assert.Equal("EXPERT", loaded.LastSequnceDifficulty);
				// An entry this test never set still comes back with its default.
				Assert.Equal("BASIC", loaded.NamingMap["easy"]);
				Assert.Null(loaded.TurnMap);
			} finally {
				File.Delete(settingPath);
			}
		}

		[Fact]
		public void BrokenOrMissingFileGivesTheDefaults() {
			try {
				// The file ends in the middle of an element, so the XML cannot be read, yet Load
				// still returns a usable object.
				File.WriteAllText(settingPath, "<UserPreference><broken");
				var loaded = UserPreference.Load();
				Assert.Equal(Constant.INITIAL_SCALE, loaded.ScalePercent);
				Assert.Equal(string.Empty, loaded.LastSequeceStyle);
				Assert.Equal(new UserPreference().BrushColor, loaded.BrushColor);
			} finally {
				File.Delete(settingPath);
			}
			// With the file now deleted, the missing-file case also gives the defaults.
			Assert.Equal(Constant.INITIAL_SPEED, UserPreference.Load().PlayOption_Speed);
		}

		[Fact]
		public void DerivedDrawingValues() {
			var pref = new UserPreference();
			pref.PlayOption_Speed = 2f;
			// Without constant speed the height is ARROW_SIZE times the speed; with it, even speed
			// 300 gives ARROW_SIZE alone.
			Assert.Equal(Constant.ARROW_SIZE * 2f, pref.BeatHeight);
			pref.PlayOption_Speed = 300f;
			pref.PlayOption_SpeedConstant = true;
			Assert.Equal(Constant.ARROW_SIZE, pref.BeatHeight);

			pref.JudgeBeltAlphaRaw = 3;
			// Both cases fit raw × 255 / 10 with the fraction dropped: 3 gives 76.5, kept as 76.
			Assert.Equal(76, pref.JudgeBeltAlphaMax0To255);
			pref.JudgeBeltAlphaRaw = 10;
			Assert.Equal(255, pref.JudgeBeltAlphaMax0To255);

			pref.ScalePercent = 75;
			Assert.Equal(0.75f, pref.Scale);
			// Speed shows as C300 in constant mode, and every other option is still at its
			// default.
			Assert.Equal("Speed:C300 | Turn:OFF | Scroll:NORMAL | Arrow:NOTE | Cut:OFF | Freeze:ON | Jump:ON | Mine:ON", pref.GetHeaderString());
		}
	}
}
