namespace StepViewer {

    /// <summary>
    /// Holds a snapshot of beat, BPM and stop time. Stop is true only while StopTime is positive.
    /// </summary>
    public class PlayingProperties {

        public PlayingProperties() {
            this.Beat = 0;
            this.Bpm = 0;
            this.StopTime = 0;
        }


        /// <summary>
        /// Compares Beat, Bpm and the Stop flag, not StopTime itself. Snapshots with stop times of
        /// 0.5 and 1.2 therefore compare as equal.
        /// </summary>
        public bool IsSameAs( PlayingProperties prop ) {
            return ( ( this.Beat == prop.Beat )
                && ( this.Bpm == prop.Bpm )
                && ( this.Stop == prop.Stop ) );
        }


        public double Beat {
            get;
            set;
        }


        public float Bpm {
            get;
            set;
        }


        public double StopTime {
            get;
            set;
        }


        public bool Stop {
            get {
                return ( this.StopTime > 0 );
            }
        }
    }
}
