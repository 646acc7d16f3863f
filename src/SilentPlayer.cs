/*
 * Provides a playback clock with no audio. It reports a time of (offset + stopwatch seconds) ×
 * tempo / 100. Setting the time or the tempo rewrites offset instead of the stopwatch, so the
 * reported time stays continuous. Duration is infinite.
 */
using System;
using System.Diagnostics;

namespace StepViewer
{
    internal class SilentPlayer : IAudioPlayer, IDisposable
    {
        /// <summary>
        /// Seconds in stopwatch time, added before the tempo scaling.
        /// </summary>
        double offset;
        Stopwatch stopwatch;
        float tempoPercent;

        public SilentPlayer()
        {
            this.offset = 0;
            this.tempoPercent = 100;
            this.stopwatch = new Stopwatch();
            State = PlayState.Stopped;
        }

        public void Pause()
        {
            State = PlayState.Paused;
            stopwatch.Stop();
        }

        public void Play()
        {
            State = PlayState.Playing;
            stopwatch.Start();
        }

        /// <summary>
        /// The stopwatch is not reset; setting CurrentTime to 0 makes offset the negative of the
        /// elapsed time.
        /// </summary>
        public void Stop()
        {
            State = PlayState.Stopped;
            stopwatch.Stop();
            CurrentTime = 0;
        }

        public float TempoPercent
        {
            get { return tempoPercent; }
            set
            {
                double currentTime = stopwatch.ElapsedMilliseconds / 1000.0;
                // Keeps the current time unchanged. Example: 10 s elapsed, offset 0, tempo 100 set
                // to 150 gives offset 10 × 100 / 150 − 10 = −3.33, and (−3.33 + 10) × 1.5 = 10.
                this.offset = ((currentTime + offset) * tempoPercent) / value - currentTime;
                this.tempoPercent = value;
            }
        }

        public double CurrentTime
        {
            get
            {
                lock (this)
                {
                    return (offset + stopwatch.ElapsedMilliseconds / 1000.0) * (TempoPercent / 100);
                }
            }
            set
            {
                lock (this)
                {
                    // The inverse of the getter: it solves for the offset that makes the getter
                    // return value.
                    offset = value / (TempoPercent / 100) - stopwatch.ElapsedMilliseconds / 1000.0;
                }
            }
        }
        
        public double Duration
        {
            get { return double.PositiveInfinity; }
        }

        public PlayState State
        {
            get;
            private set;
        }

        public float Volume { get; set; }

        public void Dispose() { }
    }
}
