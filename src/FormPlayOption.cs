/*
 * A play-settings window that edits the shared FormMain.userPreference, the open song's offset and
 * the audio player's tempo mode. On load, loadPreference copies these values into the controls,
 * and only then is initialized set, so the offset boxes start writing back. The check box, list
 * and volume handlers are not guarded and write back as soon as they fire; several also call
 * formMain.soundPropertyChanged. Closing by the user only hides the window and unchecks the main
 * form's two toggles.
 */
using System;
using System.Windows.Forms;

namespace StepViewer
{
    public partial class FormPlayOption : Form
    {
        /// <summary>
        /// Stays false until loadPreference has run once, so the offset TextChanged handlers skip
        /// the writes caused by filling the boxes.
        /// </summary>
        bool initialized = false;
        FormMain formMain;

        public FormPlayOption(FormMain parent)
        {
            InitializeComponent();
            this.formMain = parent;
        }

        #region Form init and close

        private void FormPlayOption_Load(object sender, EventArgs e)
        {
            this.loadPreference(FormMain.userPreference);
            this.initialized = true;
        }

        /// <summary>
        /// Each Checked assignment is followed by a direct handler call because CheckedChanged
        /// fires only when the value actually changes; the call makes sure the Enabled states and
        /// preference fields are set either way.
        /// </summary>
        private void loadPreference(UserPreference pref)
        {
            this.inputGlobalOffset.Text = pref.SongGlobalOffset.ToString();
            this.inputSongOffset.Text = this.formMain.songData.Offset.ToString();
            // Only an AudioPlayer has a pitch-keeping mode, so for any other player the box is
            // shown unchecked.
            this.inputTempoWithoutPitch.Checked = (this.formMain.player is AudioPlayer) ? ((AudioPlayer)this.formMain.player).TempoWithoutPitch : false;
            this.inputAssistNote.Checked = pref.AssistTickNote;
            this.inputAssistNote_CheckedChanged(null, null);
            this.inputAssistJumpLouder.Checked = pref.AssistTickJumpLouder;
            this.inputAssistJumpLouder_CheckedChanged(null, null);
            this.inputAssistBeat.Checked = (pref.AssistTickBeatSpan != 0);
            this.inputAssistBeat_CheckedChanged(null, null);
            // A beat span of 0 means the metronome is off; the list then shows 4 as its entry.
            // Setting Text on a DropDownList selects the matching item and raises
            // SelectedIndexChanged, which stores the span only while the list is enabled.
            this.inputAssistBeatSpan.Text = (pref.AssistTickBeatSpan == 0) ? "4" : pref.AssistTickBeatSpan.ToString();
            this.inputAssistBeatTopLouder.Checked = pref.AssistTickBeatTopLouder;
            this.inputAssistBeatTopLouder_CheckedChanged(null, null);
            this.inputAssistMine.Checked = pref.AssistTickMine;
            this.inputAssistMine_CheckedChanged(null, null);
            // TrackBar.Value throws if the stored value is outside 0 to 100.
            this.inputAssistVolume.Value = pref.AssistVolumeRaw;
            this.inputAssistOffset.Text = pref.AssistTickOffset.ToString();
        }

        private void inputGlobalOffset_TextChanged(object sender, EventArgs e)
        {
            // Each offset is read from the typed text: under Mono, reading Value while the user
            // types writes the text back and the next typed edit is lost.
            // TextChanged fires while loadPreference fills the boxes; without this guard, loading
            // would write values straight back to the preference and the song.
            if (! this.initialized)
                return;
            decimal value;
            // Text that does not parse, such as a lone minus sign while typing, leaves the stored
            // offset unchanged.
            if (decimal.TryParse(this.inputGlobalOffset.Text, out value))
                FormMain.userPreference.SongGlobalOffset = (double)value;
        }

        private void inputSongOffset_TextChanged(object sender, EventArgs e)
        {
            if (!this.initialized)
                return;
            decimal value;
            if (decimal.TryParse(this.inputSongOffset.Text, out value))
                this.formMain.songData.Offset = (float)value;
        }

        private void inputAssistOffset_TextChanged(object sender, EventArgs e)
        {
            if (!this.initialized)
                return;
            decimal value;
            if (decimal.TryParse(this.inputAssistOffset.Text, out value))
                FormMain.userPreference.AssistTickOffset = (double)value;
        }

        /// <summary>
        /// Because initialized is already true, every control change writes the default into
        /// FormMain.userPreference. The song offset and tempo mode are reloaded from the song and
        /// player, not reset.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.loadPreference(new UserPreference());
        }

        private void inputAssistVolume_ValueChanged(object sender, EventArgs e)
        {
            FormMain.userPreference.AssistVolumeRaw = this.inputAssistVolume.Value;
            this.formMain.soundPropertyChanged();
        }

        /// <summary>
        /// Unless the form is being disposed, the close is cancelled and the window hidden, so the
        /// same instance can be shown again; the two main-form toggles are cleared to match.
        /// </summary>
        private void FormPlayOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.Disposing)
            {
                this.formMain.inputOpenPlaySetting.Checked = false;
                this.formMain.再生設定ウィンドウToolStripMenuItem.Checked = false;
                this.Hide();
                e.Cancel = true;
            }
        }

        #endregion

        private void inputTempoWithoutPitch_CheckedChanged(object sender, EventArgs e)
        {
            if (this.formMain.player is AudioPlayer)
            {
                ((AudioPlayer)this.formMain.player).TempoWithoutPitch = this.inputTempoWithoutPitch.Checked;
                this.formMain.soundPropertyChanged();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void inputAssistBeat_CheckedChanged(object sender, EventArgs e)
        {
            this.inputAssistBeatSpan.Enabled = this.inputAssistBeat.Checked;
            this.inputAssistBeatTopLouder.Enabled = this.inputAssistBeat.Checked;
            if (this.inputAssistBeat.Checked)
                this.inputAssistBeatSpan_SelectedIndexChanged(sender, e);
            else
                FormMain.userPreference.AssistTickBeatSpan = 0;
        }

        /// <summary>
        /// Returning when disabled keeps the 0 written on unchecking the metronome. Text that is
        /// not a number is stored as 0, which also turns the metronome off.
        /// </summary>
        private void inputAssistBeatSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.inputAssistBeatSpan.Enabled)
                return;
            int value;
            if (!int.TryParse(this.inputAssistBeatSpan.Text, out value))
                value = 0;
            FormMain.userPreference.AssistTickBeatSpan = value;
        }

        private void inputAssistBeatTopLouder_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.userPreference.AssistTickBeatTopLouder = this.inputAssistBeatTopLouder.Checked;
            this.formMain.soundPropertyChanged();
        }

        /// <summary>
        /// The jump-louder option only applies to note ticks, so it is disabled while note ticks
        /// are off.
        /// </summary>
        private void inputAssistNote_CheckedChanged(object sender, EventArgs e)
        {
            this.inputAssistJumpLouder.Enabled = this.inputAssistNote.Checked;
            FormMain.userPreference.AssistTickNote = this.inputAssistNote.Checked;
        }

        private void inputAssistJumpLouder_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.userPreference.AssistTickJumpLouder = this.inputAssistJumpLouder.Checked;
            this.formMain.soundPropertyChanged();
        }

        private void inputAssistMine_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.userPreference.AssistTickMine = this.inputAssistMine.Checked;
        }
    }
}
