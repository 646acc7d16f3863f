/*
 * Parses a DWI-style chart file into a header dictionary, one SequenceType per chart section,
 * tempo and stop entries, a music file path and a start offset. It also turns one chart's raw note
 * text into draw commands. Analyze must run first: it fills headerData, which makeSpeedEntries and
 * the header properties read. It passes each chart's note text to its SequenceType together with
 * this analyzer. ReadSequence walks such text one character at a time and tracks a horizontal
 * position. convertDirectionNoToLocationNo maps each note character to panel indices.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace StepViewer
{
    internal class Analyzer_dwi : IAnalyzer
    {
        /// <summary>
        /// Path of the chart file; relative music paths and the mp3/wav fallback names are resolved
        /// against it.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Replaces a leading '.' in the FILE header value when the music path is built.
        /// </summary>
        private string stepManiaPath;

        /// <summary>
        /// Keyed by the text between '#' and ':'; a key that repeats keeps its last value because
        /// the indexer overwrites.
        /// </summary>
        private Dictionary<string, string> headerData;
        /// <summary>
        /// Start offset in seconds, derived from the GAP header by Analyze.
        /// </summary>
        private float offset;

        public Analyzer_dwi(string filePath, string stepManiaPath)
        {
            this.filePath = filePath;
            this.stepManiaPath = stepManiaPath;
        }

        /// <summary>
        /// Resets headerData and SequenceList, so a second call replaces the earlier results
        /// instead of adding to them.
        /// </summary>
        public void Analyze()
        {
            headerData = new Dictionary<string, string>();
            SequenceList = new List<SequenceType>();

            // r1 drops '//' comments to end of line, r2 drops leading spaces, r3 takes each
            // '#KEY:value;' pair up to the first ';' (Singleline lets a value span lines), r4
            // takes the first two colon fields at the very start of a chart value, r5 finds only
            // FILE and cannot cross a newline, r6 matches a leading '.'.
            Regex r1 = new Regex(@"//.*$", RegexOptions.Multiline);
            Regex r2 = new Regex(@"^ *", RegexOptions.Multiline);
            Regex r3 = new Regex(@"#(?<section>.*?):(?<value>.*?);", RegexOptions.Singleline);
            Regex r4 = new Regex(@"^(?<difficulty>.*?):(?<level>.*?):", RegexOptions.Singleline);
            Regex r5 = new Regex(@"#(?<section>FILE):(?<value>.*?);");
            Regex r6 = new Regex(@"^\.");

            string fileData;
            using (StreamReader sr = File.OpenText(filePath))
            {
                fileData = sr.ReadToEnd();
            }

            // Comments are stripped before sectioning so a '#' or ';' inside a comment cannot
            // start or end a section.
            fileData = r1.Replace(fileData, string.Empty);
            fileData = r2.Replace(fileData, string.Empty);
            foreach (Match match in r3.Matches(fileData))
            {
                string section = match.Groups["section"].Value;
                switch (section)
                {
                    case "SINGLE":
                    case "COUPLE":
                    case "DOUBLE":
                    case "SOLO":
                        #region step data
                        {
                            // Example: a value "BASIC:5:0808..." yields difficulty "BASIC" and
                            // level "5", and the Replace below removes just that "BASIC:5:"
                            // prefix, since '^' without Multiline anchors only at the string
                            // start.
                            Match m = r4.Match(match.Groups["value"].Value);
                            string mainCategory = "dance";
                            // The chart kind is the section name lowercased, e.g. "double"; the
                            // order field stays empty.
                            string subCategory = section.ToLower();
                            string order = string.Empty;
                            string difficultyCategory = m.Groups["difficulty"].Value.Trim();
                            string grade = m.Groups["level"].Value.Trim();
                            string notesRawData = r4.Replace(match.Groups["value"].Value, string.Empty);
                            var st = new SequenceType(mainCategory, subCategory, order, difficultyCategory, grade, notesRawData, this);
                            SequenceList.Add(st);
                        }
                        #endregion
                        break;
                    default:
                        headerData[match.Groups["section"].Value] = match.Groups["value"].Value;
                        break;
                }
            }

            //曲ファイルパスを決定する。
            {
                // A leading '.' becomes stepManiaPath, e.g. ".\Songs\a.mp3" with "C:\SM" gives
                // "C:\SM\Songs\a.mp3".
                string musicFilePath = r6.Replace(Util.GetHeaderData(headerData, "FILE"), stepManiaPath);
                headerData["FILE"] = musicFilePath;
                // Relative paths are tested against the chart's own folder, although the value
                // stored under FILE stays unrooted.
                string rootedPath = (Path.IsPathRooted(musicFilePath) ? string.Empty : Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar) + musicFilePath;
                // When the file is not found, the chart is read again as Shift-JIS and only FILE
                // is taken from it. A name holding non-ASCII characters may have decoded
                // differently under the first read. This second text is not comment-stripped, and
                // FILE changes only when r5 matches.
                if (!File.Exists(rootedPath))
                {
                    using (StreamReader f = new StreamReader(filePath, Encoding.GetEncoding("shift-jis")))
                    {
                        fileData = f.ReadToEnd();
                    }
                    var m1 = r5.Match(fileData);
                    if (m1.Success)
                    {
                        headerData[m1.Groups["section"].Value] = m1.Groups["value"].Value;
                    }
                }
                // Recomputed from the header because the Shift-JIS pass may have replaced FILE.
                musicFilePath = r6.Replace(Util.GetHeaderData(headerData, "FILE"), stepManiaPath);
                // With no FILE at all, a file named like the chart with .mp3 is tried, then .wav,
                // which is used without an existence check.
                if (string.IsNullOrEmpty(musicFilePath))
                {
                    musicFilePath = Path.ChangeExtension(filePath, "mp3");
                    if (!File.Exists(musicFilePath))
                    {
                        musicFilePath = Path.ChangeExtension(filePath, "wav");
                    }
                }

                // Built only here, after every header key, including BPM, CHANGEBPM and FREEZE,
                // has been collected.
                SpeedEntries = makeSpeedEntries();
                MusicPath = musicFilePath;

                // GAP is in milliseconds; an unparsable value counts as 0, and dividing by -1000
                // turns GAP 250 into an offset of -0.25 seconds.
                if (!float.TryParse(Util.GetHeaderData(headerData, "GAP"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out this.offset))
                {
                    this.offset = 0f;
                }
                this.offset /= -1000f;
            }
        }

        /// <summary>
        /// Builds the tempo and stop list: the BPM header at position 0, then CHANGEBPM and FREEZE,
        /// each a comma-separated list of "position=value". Positions are divided by 4, so "32=180"
        /// becomes a tempo of 180 at 8, and freeze "16=500" becomes a 0.5 second stop at 4. A bad
        /// number throws FormatException, and an entry without '=' throws on s[1].
        /// </summary>
        private List<SpeedEntry> makeSpeedEntries()
        {
            List<SpeedEntry> speedEntries = new List<SpeedEntry>();
            speedEntries.Add(new SpeedEntry(true, 0, float.Parse(Util.GetHeaderData(headerData, "BPM"), CultureInfo.InvariantCulture)));
            string[] bpmEntries = Util.GetHeaderData(headerData, "CHANGEBPM").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string entry in bpmEntries)
            {
                string[] s = entry.Split(new char[] { '=' });
                speedEntries.Add(new SpeedEntry(true, double.Parse(s[0], CultureInfo.InvariantCulture) / 4, float.Parse(s[1], CultureInfo.InvariantCulture)));
            }
            string[] stopEntries = Util.GetHeaderData(headerData, "FREEZE").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string entry in stopEntries)
            {
                string[] s = entry.Split(new char[] { '=' });
                speedEntries.Add(new SpeedEntry(false, double.Parse(s[0], CultureInfo.InvariantCulture) / 4, float.Parse(s[1], CultureInfo.InvariantCulture) / 1000));
            }

            // Sorting happens before MakeStartSeconds, so start times are computed over entries in
            // SpeedEntry's own order rather than header order.
            speedEntries.Sort();
            SpeedEntry.MakeStartSeconds(speedEntries);

            return speedEntries;
        }

        /// <summary>
        /// Position x advances per character by xPitch: 24 by default, 12 after '(', 8 after '[', 3
        /// after '{', 1 after '`', and back to 24 after any closer. Characters between '&lt;' and
        /// '&gt;' share one position. ':' starts a new segment with x reset to 0.
        /// </summary>
        public List<DrawCommand> ReadSequence(string notesDataRaw, SequenceType st)
        {
            List<DrawCommand> commands = new List<DrawCommand>();
            // One slot per panel holds a freeze start until the next note on that panel closes it.
            DrawCommand[] usingDownArrows = new DrawCommand[st.PanelCount];

            int x = 0;
            int xPitch = 24;
            // While set, characters do not advance x; the closing '>' advances once for the whole
            // group.
            bool holdFlag = false;

            int measureNo = 0;
            double totalX = 0;
            for (int i = 0; i < notesDataRaw.Length; i++)
            {
                switch (notesDataRaw[i])
                {
                    // These cases use continue, which also skips the advance at the end of the
                    // loop, so only notes and unknown characters move x.
                    case '\n':
                    case '\r': //改行,改頁
                        continue;

                    case '<': //楽譜符号
                        holdFlag = true;
                        continue;
                    case '>':
                        holdFlag = false;
                        x += xPitch;
                        continue;
                    case '(':
                        xPitch = 12;
                        continue;
                    case '[':
                        xPitch = 8;
                        continue;
                    case ')':
                    case ']':
                    case '}':
                    case '\'':
                        xPitch = 24;
                        continue;
                    case '{':
                        xPitch = 3;
                        continue;
                    case ':':
                        // totalX keeps the position reached before the reset, so the measure count
                        // below can use it; measureNo offsets later locations by 4 per segment.
                        totalX = x;
                        measureNo++;
                        x = 0;
                        xPitch = 24;
                        continue;
                    case '`':
                        xPitch = 1;
                        continue;

                    case ';': //譜面定義終了
                        continue;
                    default:
                        // Characters missing from the mapping, such as '0', give an empty list and
                        // still advance x, so they take up one step.
                        List<int> locationNos = convertDirectionNoToLocationNo(notesDataRaw[i], st);
                        List<int> freezeLocationNos = null;
                        // For "X!Y", X gives the note panels and Y the panels where a freeze
                        // starts; i += 2 consumes both extra characters.
                        if (((locationNos.Count > 0) && (i + 2 < notesDataRaw.Length)) && (notesDataRaw[i + 1] == '!'))
                        {
                            freezeLocationNos = convertDirectionNoToLocationNo(notesDataRaw[i + 2], st);
                            i += 2;
                        }
                        foreach (int locationNo in locationNos)
                        {
                            // Example: panel 2 in segment 1 gives location 2 + 4 = 6.
                            int xLocation = measureNo * 4;
                            ArrowDirection d = Util.GetDirection(st, locationNo + xLocation);
                            // With no open freeze on the panel, the note is a freeze start if Y
                            // listed it, or else a normal note.
                            if (usingDownArrows[locationNo] == null)
                            {
                                if ((freezeLocationNos != null) && freezeLocationNos.Contains(locationNo))
                                {
                                    usingDownArrows[locationNo] = new DrawCommand(x, 48, locationNo + xLocation, CommandType.Freeze, d, st);
                                    commands.Add(usingDownArrows[locationNo]);
                                }
                                else
                                {
                                    commands.Add(new DrawCommand(x, 48, locationNo + xLocation, CommandType.Normal, d, st));
                                }
                            }
                            else
                            {
                                // A note on a panel with an open freeze becomes that freeze's end:
                                // it is linked as NextCommand, is not added to commands itself,
                                // and frees the slot.
                                usingDownArrows[locationNo].NextCommand = new DrawCommand(x, 48, locationNo + xLocation, CommandType.Freeze, d, st);
                                usingDownArrows[locationNo] = null;
                            }
                        }
                        break;
                }
                if (!holdFlag)
                {
                    x += xPitch;
                }
            }
            // 192 units make one measure: x = 384 gives (383 / 192) = 1, plus 1 = 2; x = 385 gives
            // 3; x = 0 gives 1, because the cast truncates -1/192 to 0.
            st.SetMeasureCount((int)((Math.Max(totalX, x) - 1) / 192.0) + 1);

            return commands;
        }

        /// <summary>
        /// Returns the panel indices a note character lights, with one table for six-panel charts
        /// and another for every other panel count. Unknown characters give an empty list. Example:
        /// '7' gives 0 and 2 normally, but 0 and 3 on six panels.
        /// </summary>
        private List<int> convertDirectionNoToLocationNo(char c, SequenceType st)
        {
            List<int> rt = new List<int>();
            int panelCount = st.PanelCount;
            // This table only yields indices 0 to 3 and knows only digits, 'A' and 'B'.
            if (panelCount != 6)
            {
                switch (c)
                {
                    case '1':
                        rt.Add(0);
                        rt.Add(1);
                        break;
                    case '2':
                        rt.Add(1);
                        break;
                    case '3':
                        rt.Add(1);
                        rt.Add(3);
                        break;
                    case '4':
                        rt.Add(0);
                        break;
                    case '6':
                        rt.Add(3);
                        break;
                    case '7':
                        rt.Add(0);
                        rt.Add(2);
                        break;
                    case '8':
                        rt.Add(2);
                        break;
                    case '9':
                        rt.Add(2);
                        rt.Add(3);
                        break;
                    case 'A':
                        rt.Add(1);
                        rt.Add(2);
                        break;
                    case 'B':
                        rt.Add(0);
                        rt.Add(3);
                        break;
                }
                return rt;
            }
            // Six-panel table: adds 'C' to 'M' and maps the digits onto indices 0 to 5.
            switch (c)
            {
                case 'C':
                    rt.Add(1);
                    return rt;
                    
                case 'D':
                    rt.Add(4);
                    return rt;

                case 'E':
                    rt.Add(0);
                    rt.Add(1);
                    return rt;

                case 'F':
                    rt.Add(1);
                    rt.Add(2);
                    return rt;

                case 'G':
                    rt.Add(1);
                    rt.Add(3);
                    return rt;

                case 'H':
                    rt.Add(1);
                    rt.Add(5);
                    return rt;

                case 'I':
                    rt.Add(0);
                    rt.Add(4);
                    return rt;

                case 'J':
                    rt.Add(2);
                    rt.Add(4);
                    return rt;

                case 'K':
                    rt.Add(3);
                    rt.Add(4);
                    return rt;

                case 'L':
                    rt.Add(4);
                    rt.Add(5);
                    return rt;

                case 'M':
                    rt.Add(1);
                    rt.Add(4);
                    return rt;

                case '1':
                    rt.Add(0);
                    rt.Add(2);
                    return rt;

                case '2':
                    rt.Add(2);
                    return rt;

                case '3':
                    rt.Add(2);
                    rt.Add(5);
                    return rt;

                case '4':
                    rt.Add(0);
                    return rt;

                case '6':
                    rt.Add(5);
                    return rt;

                case '7':
                    rt.Add(0);
                    rt.Add(3);
                    return rt;

                case '8':
                    rt.Add(3);
                    return rt;

                case '9':
                    rt.Add(3);
                    rt.Add(5);
                    return rt;

                case 'A':
                    rt.Add(2);
                    rt.Add(3);
                    return rt;

                case 'B':
                    rt.Add(0);
                    rt.Add(5);
                    return rt;
            }
            return rt;
        }

        /// <summary>
        /// Filled by Analyze after all headers are read.
        /// </summary>
        public List<SpeedEntry> SpeedEntries { get; private set; }

        public List<SequenceType> SequenceList { get; private set; }
        
        /// <summary>
        /// Seconds, already negated and scaled from the GAP header.
        /// </summary>
        public float Offset
        {
            get
            {
                return this.offset;
            }
        }

        public string MusicPath { get; private set; }

        /// <summary>
        /// These header getters read headerData, which stays null until Analyze has run.
        /// </summary>
        public string Title
        {
            get { return Util.GetHeaderData(headerData, "TITLE"); }
        }

        public string SubTitle
        {
            get { return Util.GetHeaderData(headerData, "SUBTITLE"); }
        }

        public string Artist
        {
            get { return Util.GetHeaderData(headerData, "ARTIST"); }
        }

        public string DisplayBPM
        {
            get { return Util.GetHeaderData(headerData, "DISPLAYBPM"); }
        }
    }
}
