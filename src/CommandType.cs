namespace StepViewer {

    /// <summary>
    /// Normal is the default value of this enum.
    /// </summary>
    public enum CommandType {
        /// <summary>
        ///ミスカウントされる通常の矢印
        /// </summary>
        Normal,
        /// <summary>
        ///ホールドの始終点
        /// </summary>
        Freeze,
        /// <summary>
        ///ロールの始終点
        /// </summary>
        Roll,
        /// <summary>
        ///地雷
        /// </summary>
        Mine,
    }
}
