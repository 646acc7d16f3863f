/*
 * Defines the chart reader contract. Analyze fills the header values, offset, music path, speed
 * entries and sequences. ReadSequence turns one chart's raw note text into draw commands; the
 * SequenceType constructor calls it while it passes itself in.
 */
namespace StepViewer {
    using System.Collections.Generic;

    public interface IAnalyzer {
        #region Properties

        string Artist {
            get;
        }


        string DisplayBPM {
            get;
        }


        float Offset {
            get;
        }


        string MusicPath {
            get;
        }


        List<SequenceType> SequenceList {
            get;
        }


        List<SpeedEntry> SpeedEntries {
            get;
        }


        string SubTitle {
            get;
        }


        string Title {
            get;
        }

        #endregion Properties


        #region 公開メソッド

        void Analyze();


        List<DrawCommand> ReadSequence( string notesRawData , SequenceType st );

        #endregion 公開メソッド
    }
}
