namespace StepViewer {

    /// <summary>
    /// Else comes first, so it is the default value.
    /// </summary>
    public enum ArrowDivisor {

        /// <summary>
        ///   普通の（全ノーツが1度に判定される）ノーツ
        /// </summary>
        Else,
        /// <summary>
        ///    4分音符で通常判定されるはずであるノーツ
        /// </summary>
        D4,
        /// <summary>
        ///   8分音符で通常判定されるはずであるノーツ
        /// </summary>
        D8,
        /// <summary>
        ///   12分音符で通常判定されるはずであるノーツ
        /// </summary>
        D12,
        /// <summary>
        ///   16分音符で通常判定されるはずであるノーツ
        /// </summary>
        D16,
        /// <summary>
        ///   24分音符で通常判定されるはずであるノーツ
        /// </summary>
        D24,
        /// <summary>
        ///   32分音符で通常判定されるはずであるノーツ
        /// </summary>
        D32,
        /// <summary>
        ///   48分音符で通常判定されるはずであるノーツ
        /// </summary>
        D48,
        /// <summary>
        ///   64分音符で通常判定されるはずであるノーツ
        /// </summary>
        D64,
        Phase1,
        Phase2,
        Phase3,
        Phase4,
    }
}
