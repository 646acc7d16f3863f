/*
 * Holds one chart: its identity strings, a panel layout derived from game and style, the parsed
 * note commands, per-play-side beat, combo and score tables, and its rendered images. Setting Game
 * or Style recomputes the panel and play-side counts, so both are settled before the constructor
 * sizes its per-side arrays. The analyzer parses the raw notes while this object is half built.
 * Dispose releases only the two bitmaps, and makeScaledImage replaces ScaledImage from
 * OriginalImage.
 */
namespace StepViewer {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;

    public class SequenceType : IDisposable {
        private string game;
        private string style;
        private int panelCount;
        private int playSideCount;

        /// <summary>
        /// ReadSequence receives this object after the panel counts are set but before
        /// DrawNotesData and the per-side arrays are assigned, so those are still null during
        /// parsing.
        /// </summary>
        public SequenceType( string game , string style , string name , string difficulty , string level
            , string notesDataRaw , IAnalyzer analyzer ) {
            // This setter runs setPanelCount while style is still null. For example, with "pump"
            // and "couple", it gives 5 panels and 1 side, and then the Style line below gives 10
            // panels and 2 sides.
            this.Game = game;
            this.Style = style;
            this.Name = name;
            this.Difficulty = difficulty;
            this.Level = level;
            this.BaseNotesData = analyzer.ReadSequence( notesDataRaw , this );
            this.DrawNotesData = new List<DrawCommand>();
            // Every per-side array has PlaySideCount entries: 2 for couple styles, otherwise 1.
            // Index p is the play side.
            this.BeatList = new List<double>[this.PlaySideCount];
            this.ComboData = new Dictionary<double , int>[this.PlaySideCount];
            this.ScoreData = new Dictionary<double , int>[this.PlaySideCount];
            this.MaxCombo = new int[this.PlaySideCount];
            for ( int p = 0 ; p < this.PlaySideCount ; p++ ) {
                this.BeatList[p] = new List<double>();
                this.ComboData[p] = new Dictionary<double , int>();
                this.ScoreData[p] = new Dictionary<double , int>();
            }
        }


        /// <summary>
        /// Only the two images are released; the note lists and tables are left to the garbage
        /// collector.
        /// </summary>
        public void Dispose() {
            if ( this.OriginalImage != null ) {
                this.OriginalImage.Dispose();
            }
            if ( this.ScaledImage != null ) {
                this.ScaledImage.Dispose();
            }
        }


        public string Game {
            get {
                return this.game;
            }
            private set {
                this.game = value;
                this.setPanelCount();
            }
        }


        public string MappedGame {
            get {
                // The display form comes from Util.ReplaceByNamingMap; setPanelCount still
                // switches on the raw game.
                return Util.ReplaceByNamingMap(this.game);
            }
        }


        public string Style {
            get {
                return this.style;
            }
            private set {
                this.style = value;
                this.setPanelCount();
            }
        }


        public string MappedStyle {
            get {
                return Util.ReplaceByNamingMap(this.style);
            }
        }


        /// <summary>
        /// Starts from 4 panels and 1 side. Dance gives solo 6, double 8, couple 8 with 2 sides,
        /// and anything else 4. Pump gives double 10, couple 10 with 2 sides, and anything else 5.
        /// The string match is exact and case-sensitive.
        /// </summary>
        private void setPanelCount() {
            this.panelCount = 4;
            this.playSideCount = 1;
            // A null or unrecognised game matches no case and keeps the 4-panel, 1-side default.
            switch ( this.game ) {
            case "dance": {
                    switch ( this.style ) {
                    case "solo":
                        this.panelCount = 6;
                        break;
                    case "double":
                        this.panelCount = 8;
                        break;
                    case "couple":
                        this.panelCount = 8;
                        this.playSideCount = 2;
                        break;
                    case "single":
                    default:
                        this.panelCount = 4;
                        break;
                    }
                    break;
                }
            case "pump": {
                    switch ( this.style ) {
                    case "double":
                        this.panelCount = 10;
                        break;
                    case "couple":
                        this.panelCount = 10;
                        this.playSideCount = 2;
                        break;
                    case "single":
                    default:
                        this.panelCount = 5;
                        break;
                    }
                    break;
                }
            }
        }


        public string Name {
            get;
            private set;
        }


        public string Difficulty {
            get;
            private set;
        }


        public string MappedDifficulty {
            get {
                return Util.ReplaceByNamingMap(this.Difficulty);
            }
        }


        public string Level {
            get;
            private set;
        }


        /// <summary>
        /// For level 9, it gives "[9] " followed by the mapped style, a space and the mapped
        /// difficulty.
        /// </summary>
        public string GetSelectorString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[" + this.Level + "] ");
            sb.Append(this.MappedStyle + " ");
            sb.Append(this.MappedDifficulty);
            return sb.ToString();
        }


        /// <summary>
        /// Uses the same parts as GetSelectorString, prefixed "Lv.9 | ". It adds " - " and the name
        /// only when Name is not the empty string.
        /// </summary>
        public string GetHeaderString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("Lv." + this.Level + " | ");
            sb.Append(this.MappedStyle + " ");
            sb.Append(this.MappedDifficulty);
            if ( this.Name != string.Empty ) {
                sb.Append(" - " + this.Name);
            }
            return sb.ToString();
        }


        public string GetFileString() {
            // Mapped style and difficulty joined by an underscore, for example single_Hard if the
            // map leaves them unchanged.
            return this.MappedStyle + "_" + this.MappedDifficulty;
        }


        /// <summary>
        /// Per-play-side counters; every array has one slot per player, indexed like the sequence's
        /// per-side tables.
        /// </summary>
        public class StepCountInfo {
            public StepCountInfo( int players ) {
                this.Steps = new int[players];
                this.Notes = new int[players];
                this.Jumps = new int[players];
                this.Holds = new int[players];
                this.Mines = new int[players];
                this.Hands = new int[players];
                this.Rolls = new int[players];
            }


            public int[] Steps {
                get;
                set;
            }


            public int[] Notes {
                get;
                set;
            }


            public int[] Jumps {
                get;
                set;
            }


            public int[] Holds {
                get;
                set;
            }


            public int[] Mines {
                get;
                set;
            }


            public int[] Hands {
                get;
                set;
            }


            public int[] Rolls {
                get;
                set;
            }


            public string GetHeaderString() {
                // With exactly two players, each figure is shown as side0+side1: arguments 0–6 are
                // side 0 and 7–13 are side 1. Any other length shows only index 0.
                if ( this.Steps.Length == 2 ) {
                    return string.Format("Note:{0}+{7} (Step:{1}+{8}) | Jump:{2}+{9}" + Environment.NewLine
                        + "Freeze:{3}+{10} | Mine:{4}+{11} | Hand:{5}+{12} | Roll:{6}+{13}" , this.Notes[0] , this.Steps[0] , this.Jumps[0] , this.Holds[0] , this.Mines[0] , this.Hands[0] , this.Rolls[0]
                        , this.Notes[1] , this.Steps[1] , this.Jumps[1] , this.Holds[1] , this.Mines[1] , this.Hands[1] , this.Rolls[1]);
                } else {
                    return string.Format("Note:{0} (Step:{1}) | Jump:{2}" + Environment.NewLine
                        + "Freeze:{3} | Mine:{4} | Hand:{5} | Roll:{6}" , this.Notes[0] , this.Steps[0] , this.Jumps[0] , this.Holds[0] , this.Mines[0] , this.Hands[0] , this.Rolls[0]);
                }
            }
        }


        public int PanelCount {
            get {
                return this.panelCount;
            }
        }


        public int PlaySideCount {
            get {
                return this.playSideCount;
            }
        }


        /// <summary>
        /// Written only through SetMeasureCount.
        /// </summary>
        public int MeasureCount {
            get;
            private set;
        }


        /// <summary>
        /// The analyzer's parsed output, assigned once in the constructor.
        /// </summary>
        public List<DrawCommand> BaseNotesData {
            get;
            private set;
        }


        /// <summary>
        /// Starts empty and can be replaced from outside, unlike BaseNotesData.
        /// </summary>
        public List<DrawCommand> DrawNotesData {
            get;
            set;
        }


        public List<double>[] BeatList {
            get;
            private set;
        }


        public Dictionary<double , int>[] ComboData {
            get;
            private set;
        }


        public Dictionary<double , int>[] ScoreData {
            get;
            private set;
        }


        /// <summary>
        /// Elements start at 0 and are publicly settable per side.
        /// </summary>
        public int[] MaxCombo {
            get;
            set;
        }


        /// <summary>
        /// Whatever image is assigned here is disposed by Dispose. Assigning a new one does not
        /// dispose the old one.
        /// </summary>
        public Bitmap OriginalImage {
            get;
            set;
        }


        public Bitmap ScaledImage {
            get;
            set;
        }


        public Rectangle SequenceRegion {
            get;
            set;
        }


        /// <summary>
        /// Spans the sequence's width from the image top (y = 0) down to the sequence's top. For
        /// example, a SequenceRegion at (10,50) sized 200×300 gives a header from (10,0) to
        /// (210,50).
        /// </summary>
        public Rectangle HeaderRegion {
            get {
                Rectangle result = this.SequenceRegion;
                return Rectangle.FromLTRB(result.Left , 0 , this.SequenceRegion.Right , this.SequenceRegion.Top);
            }
        }


        /// <summary>
        /// Spans from the sequence's bottom to the original image height. In the same example, the
        /// footer starts at y = 350. OriginalImage must be non-null here.
        /// </summary>
        public Rectangle FooterRegion {
            get {
                Rectangle result = this.SequenceRegion;
                return Rectangle.FromLTRB(result.Left , this.SequenceRegion.Bottom , this.SequenceRegion.Right , this.OriginalImage.Height);
            }
        }


        internal void SetMeasureCount( int measureCount ) {
            this.MeasureCount = measureCount;
        }


        /// <summary>
        /// Disposes any previous scaled image first. With no original it returns true and leaves
        /// ScaledImage null. A size above short.MaxValue in either dimension returns false, also
        /// leaving it null. Otherwise it draws a high-quality bicubic copy at scaler.Execute's
        /// size.
        /// </summary>
        internal bool makeScaledImage( Scaler scaler ) {
            if ( this.ScaledImage != null ) {
                this.ScaledImage.Dispose();
                this.ScaledImage = null;
            }

            if ( this.OriginalImage == null ) {
                return true;
            }

            var scaledSize = scaler.Execute(this.OriginalImage.Size);
            if ( scaledSize.Height > short.MaxValue || scaledSize.Width > short.MaxValue ) {
                return false;
            }
            var r = new Bitmap(scaledSize.Width , scaledSize.Height);
            using ( Graphics g = Graphics.FromImage(r) ) {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(this.OriginalImage , 0 , 0 , r.Width , r.Height);
            }
            this.ScaledImage = r;
            return true;
        }
    }
}
