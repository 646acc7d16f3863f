namespace StepViewer {

    using System.Collections.Generic;
    using System.Text;

    public class Analyzer_dummy : Analyzer_sm, IAnalyzer {
        private readonly string errorMessage;

        public Analyzer_dummy( string message )
            : base(string.Empty , string.Empty) {
            // Kept for Analyze, which copies it into the ARTIST header.
            this.errorMessage = message;
        }


        public override void Analyze() {
            // The lists are created before the SequenceType below, because that constructor calls
            // ReadSequence on this analyzer.
            SequenceList = new List<SequenceType>();
            this.headerData = new Dictionary<string , string>();
            this.SpeedEntries = new List<SpeedEntry>();
            offset = 0;
            MusicPath = string.Empty;

            // Every row has four characters, matching the four panels that dance/single gives in
            // SequenceType.setPanelCount. The trailing commas split the text into five groups.
            var note = new StringBuilder();
            note.AppendLine("1111");
            note.AppendLine("1000");
            note.AppendLine("1000");
            note.AppendLine("1110");
            note.AppendLine("1000");
            note.AppendLine("1000");
            note.AppendLine("1111");
            note.AppendLine("0000,");
            note.AppendLine("0000");
            note.AppendLine("1011");
            note.AppendLine("1100");
            note.AppendLine("1000,");
            note.AppendLine("0000");
            note.AppendLine("1011");
            note.AppendLine("1100");
            note.AppendLine("1000,");
            note.AppendLine("0000");
            note.AppendLine("0110");
            note.AppendLine("1001");
            note.AppendLine("0110,");
            note.AppendLine("0000");
            note.AppendLine("1011");
            note.AppendLine("1100");
            note.AppendLine("1000");
            SequenceList.Add(new SequenceType("dance" , "single" , string.Empty , "ERROR" , "0" , note.ToString() , this));
            // This single speed entry is all the timing data the chart gets.
            SpeedEntries.Add(new SpeedEntry(true , 0 , 60));

            headerData["TITLE"] = "エラー";
            headerData["ARTIST"] = this.errorMessage;
        }
    }
}
