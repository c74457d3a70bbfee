using System;
using System.Windows.Forms;
using Diapazon;
using Sanford.Multimedia.Midi;

namespace notation
{
    /// <summary>
    /// The staff editor: writes the chosen notes and rests into the Note control and plays them.
    /// </summary>
    public partial class Form3 : Form
    {
        public bool playing;
        public bool pausing;

        // Semitones of Do Re Mi Fa Sol La Si above Do.
        private static readonly int[] Steps = { 0, 2, 4, 5, 7, 9, 11 };
        private readonly Cent cent = new Cent();
        private OutputDevice device;
        private int play_slot = 1;
        private int sounding_key;

        public Form3()
        {
            InitializeComponent();
            cmbNoteName.SelectedIndex = 0;
            cmbSoreKoron.SelectedIndex = 0;
            cmbDuration.SelectedIndex = 2;
            cmbDot.SelectedIndex = 0;
        }

        public int Cent_Octave
        {
            get { return (int)numOctave.Value; }
            set { numOctave.Value = value; }
        }

        public int Note_Name
        {
            get { return cmbNoteName.SelectedIndex; }
            set { cmbNoteName.SelectedIndex = value; }
        }

        public int Cent_Numeric
        {
            get { return (int)numCent.Value; }
            set { numCent.Value = value; }
        }

        /// <summary>
        /// The key of the written note, without its accidental: octave 1 starts at 48, the
        /// octave Note.Reload_control gives back for it.
        /// </summary>
        internal int Chosen_Note()
        {
            return 36 + 12 * Cent_Octave + Steps[Note_Name];
        }

        private Note_Duration Chosen_Duration()
        {
            return (Note_Duration)(1 << cmbDuration.SelectedIndex);
        }

        private void Fill_Slot(int slot, int note, Sore_Koron sore_koron, Dot dot, int cent_no)
        {
            note1.Anote_no[slot] = note;
            note1.Anote_duration[slot] = Chosen_Duration();
            note1.Anote_duration_division[slot] = (int)Chosen_Duration();
            note1.Asori_koron[slot] = sore_koron;
            note1.Adot[slot] = dot;
            note1.Acent[slot] = cent_no;
        }

        private void btInsertNote_Click(object sender, EventArgs e)
        {
            int note = Chosen_Note();
            if (!note1.note_position.ContainsKey(note) || note1.current >= note1.ArrayLenght)
                return;
            Fill_Slot(note1.current, note, (Sore_Koron)cmbSoreKoron.SelectedIndex, (Dot)cmbDot.SelectedIndex, Cent_Numeric);
            note1.Insert_Note_After(note1.note_position[note], Chosen_Duration(), (Sore_Koron)cmbSoreKoron.SelectedIndex, (Dot)cmbDot.SelectedIndex, Cent_Numeric);
        }

        private void btInsertRest_Click(object sender, EventArgs e)
        {
            if (note1.current >= note1.ArrayLenght)
                return;
            Fill_Slot(note1.current, 0, Sore_Koron.nothing, Dot.nothing, 0);
            note1.Insert_Rest(Chosen_Duration());
        }

        private void btReplace_Click(object sender, EventArgs e)
        {
            int note = Chosen_Note();
            if (note1.control_no == 0 || !note1.note_position.ContainsKey(note))
                return;
            Fill_Slot(note1.control_no, note, (Sore_Koron)cmbSoreKoron.SelectedIndex, (Dot)cmbDot.SelectedIndex, Cent_Numeric);
            note1.Insert(note1.note_position[note], Chosen_Duration(), (Sore_Koron)cmbSoreKoron.SelectedIndex, (Dot)cmbDot.SelectedIndex);
            note1.Replace_Cent(Cent_Numeric);
        }

        private void btReplaceRest_Click(object sender, EventArgs e)
        {
            if (note1.control_no == 0)
                return;
            Fill_Slot(note1.control_no, 0, Sore_Koron.nothing, Dot.nothing, 0);
            note1.Replace_Rest(Chosen_Duration());
            note1.Replace_Cent(0);
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            note1.Delete();
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            note1.Next();
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            note1.Back();
        }

        private void btPlay_Click(object sender, EventArgs e)
        {
            if (playing || note1.current == 1)
                return;
            if (device == null)
                device = new OutputDevice(0);
            playing = true;
            pausing = false;
            Play_Next(this, EventArgs.Empty);
        }

        private void btPause_Click(object sender, EventArgs e)
        {
            if (!playing)
                return;
            playTimer.Stop();
            Stop_Sound();
            playing = false;
            pausing = true;
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            playTimer.Stop();
            Stop_Sound();
            playing = false;
            pausing = false;
            play_slot = 1;
        }

        /// <summary>
        /// Ends the slot that sounds and starts the next one for its length; after the last slot
        /// playing stops.
        /// </summary>
        private void Play_Next(object sender, EventArgs e)
        {
            playTimer.Stop();
            Stop_Sound();
            if (play_slot >= note1.current)
            {
                btStop_Click(this, EventArgs.Empty);
                return;
            }
            int slot = play_slot++;
            if (note1.Anote_no[slot] != 0)
                Sound(slot);
            double length = 2000.0 / (int)note1.Anote_duration[slot];
            if (note1.Adot[slot] == Dot.One_Dot)
                length *= 1.5;
            else if (note1.Adot[slot] == Dot.Two_Dot)
                length *= 1.75;
            playTimer.Interval = (int)length;
            playTimer.Start();
        }

        /// <summary>
        /// The slot's cent shifts the reference A; the pitch goes out as the nearest key and the
        /// rest as pitch bend, 4096 to a semitone.
        /// </summary>
        private void Sound(int slot)
        {
            cent.cent = note1.Acent[slot];
            int note = note1.Anote_no[slot];
            Sore_Koron sore_koron = note1.Asori_koron[slot];
            if (sore_koron == Sore_Koron.diez)
                note++;
            else if (sore_koron == Sore_Koron.bemol)
                note--;
            double freq = (sore_koron == Sore_Koron.sore || sore_koron == Sore_Koron.koron)
                ? cent.Get_Sori_Koron_Freq(note, sore_koron)
                : cent.Get_Freq(note);
            double exact = 69 + 12 * Math.Log(freq / 440, 2);
            sounding_key = (int)Math.Round(exact);
            int bend = 8192 + (int)Math.Round((exact - sounding_key) * 4096);
            device.Send(new ChannelMessage(ChannelCommand.PitchWheel, 0, bend & 0x7F, bend >> 7));
            device.Send(new ChannelMessage(ChannelCommand.NoteOn, 0, sounding_key, 100));
        }

        private void Stop_Sound()
        {
            if (sounding_key == 0)
                return;
            device.Send(new ChannelMessage(ChannelCommand.NoteOff, 0, sounding_key, 0));
            sounding_key = 0;
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            btStop_Click(this, EventArgs.Empty);
            if (device != null)
                device.Dispose();
        }
    }
}
