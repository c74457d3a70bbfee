using System;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace Diapazon
{
    /// <summary>
    /// The tuning fork: shows the frequency Cent gives for the chosen note and plays it.
    /// </summary>
    public partial class Form1 : Form
    {
        private readonly string dataPath;
        private readonly Cent cent = new Cent();
        private SoundPlayer player;

        public Form1(string dataPath)
        {
            InitializeComponent();
            this.dataPath = dataPath;
            cmbNote.SelectedIndex = 9;
            cmbSoreKoron.SelectedIndex = 0;
            Show_Freq(this, EventArgs.Empty);
        }

        /// <summary>
        /// The note number is 12 × octave + semitone, so C of octave 5 is 60 and A is 69.
        /// </summary>
        internal double Chosen_Freq()
        {
            cent.octave = (int)numOctave.Value;
            cent.Lafreq = (double)numLa.Value;
            cent.cent = (int)numCent.Value;
            cent.sori = (int)numSori.Value;
            cent.koron = (int)numKoron.Value;
            return cent.Get_Freq(12 * cent.octave + cmbNote.SelectedIndex, (Sore_Koron)cmbSoreKoron.SelectedIndex);
        }

        private void Show_Freq(object sender, EventArgs e)
        {
            lblFreq.Text = Chosen_Freq().ToString();
            cent.Get_La_Cent();
            lblLaCent.Text = cent.La_cent.ToString();
        }

        private void btPlay_Click(object sender, EventArgs e)
        {
            if (player != null)
                player.Stop();
            string file = Path.Combine(dataPath, "tone.wav");
            Write_Tone(file, Chosen_Freq(), 1);
            try
            {
                player = new SoundPlayer(file);
                player.Play();
            }
            catch (Exception)
            {
                // No sound device: the tone stays written in the Data folder.
            }
        }

        /// <summary>
        /// A mono 16-bit PCM WAV file of a sine tone, 44100 samples a second.
        /// </summary>
        internal static void Write_Tone(string file, double freq, double seconds)
        {
            const int rate = 44100;
            int samples = (int)(rate * seconds);
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + samples * 2);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(rate);
                w.Write(rate * 2);
                w.Write((short)2);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    w.Write((short)(short.MaxValue * 0.8 * Math.Sin(2 * Math.PI * freq * i / rate)));
                }
            }
        }
    }
}
