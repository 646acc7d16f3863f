namespace StepViewer {

    /// <summary>
    /// Names the player state: Playing, Paused or Stopped.
    /// </summary>
    internal enum PlayState {
        Playing,
        Paused,
        Stopped,
    }
}
