namespace StepViewer {
	public class Constant {
		public const string SETTING_FILE_NAME = "setting.xml";
		/// <summary>
		/// The side length of one arrow cell in pixels, before scaling.
		/// </summary>
		public const int ARROW_SIZE = 16;
		/// <summary>
		/// 初期スクロール表示倍率は、100%とします。
		/// </summary>
		public const int INITIAL_SCALE = 100;
		/// <summary>
		/// 初期再生速度(倍率）
		/// </summary>
		public const float INITIAL_SPEED = 1F;
		/// <summary>
		/// パネルの左側余白サイズ
		/// </summary>
		public const int OFFSETX = 30;
		/// <summary>
		/// パネルの上側余白サイズ
		/// </summary>
		public const int OFFSETY = 10;
	}
}
