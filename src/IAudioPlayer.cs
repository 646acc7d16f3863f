namespace StepViewer {

    using System;

    /// <summary>
    /// Controls playback of an audio track and must be disposed. It has a seekable CurrentTime, a
    /// read-only Duration and State, and a settable tempo percentage and volume.
    /// </summary>
    internal interface IAudioPlayer : IDisposable {
        #region Methods

        void Pause();


        void Play();


        void Stop();

        #endregion Methods


        #region Properties

        double CurrentTime {
            get;
            set;
        }


        double Duration {
            get;
        }


        PlayState State {
            get;
        }


        float TempoPercent {
            get;
            set;
        }


        float Volume {
            get;
            set;
        }

        #endregion Properties
    }
}
