using System;
using System.IO;
using Diapazon;
using Xunit;

namespace Tests
{
    public class DiapazonTests
    {
        [Fact]
        public void Form1_ShowsTheChosenFrequencyAndWritesItsTone()
        {
            string data = Path.Combine(Path.GetTempPath(), "diapazon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            using (var form = new Form1(data))
            {
                form.Show();
                Assert.Equal("440", form.lblFreq.Text);
                form.cmbNote.SelectedIndex = 0;
                Assert.Equal("261.626", form.lblFreq.Text);
                form.cmbSoreKoron.SelectedIndex = (int)Sore_Koron.sore;
                form.numLa.Value = 442;
                Assert.Equal("8", form.lblLaCent.Text);
                double shown = double.Parse(form.lblFreq.Text);
                Assert.Equal(Math.Round(261.626 * 442 / 440 * Math.Pow(2, 33 / 1200.0), 1), Math.Round(shown, 1));

                form.btPlay.PerformClick();
                byte[] wav = File.ReadAllBytes(Path.Combine(data, "tone.wav"));
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
                Assert.Equal(44100, BitConverter.ToInt32(wav, 24));
                Assert.Equal(16, BitConverter.ToInt16(wav, 34));
                int samples = BitConverter.ToInt32(wav, 40) / 2;
                int rises = 0;
                for (int i = 1; i < samples; i++)
                {
                    if (BitConverter.ToInt16(wav, 44 + 2 * (i - 1)) < 0 && BitConverter.ToInt16(wav, 44 + 2 * i) >= 0)
                        rises++;
                }
                Assert.InRange(rises * 44100.0 / samples, shown - 2, shown + 2);
            }
        }

        [Fact]
        public void Cent_NotesBelowTheReferenceAFallByWholeOctavesAndSemitones()
        {
            var c = new Cent();
            Assert.Equal(220, c.Get_Freq(57, Sore_Koron.nothing));
            Assert.Equal(207.652, c.Get_Freq(56, Sore_Koron.nothing));
            Assert.Equal(103.826, c.Get_Freq(44, Sore_Koron.nothing));
            Assert.Equal(880, c.Get_Freq(81, Sore_Koron.nothing));
        }

        [Fact]
        public void Cent_SoriRaisesAndKoronLowersWhateverItsSign()
        {
            var c = new Cent();
            Assert.Equal(Math.Round(440 * Math.Pow(2, 33 / 1200.0), 3), c.Get_Freq(69, Sore_Koron.sore));
            double lowered = c.Get_Freq(69, Sore_Koron.koron);
            Assert.Equal(Math.Round(440 / Math.Pow(2, 67 / 1200.0), 3), lowered);
            c.koron = 67;
            Assert.Equal(lowered, c.Get_Freq(69, Sore_Koron.koron));
        }

        [Fact]
        public void Cent_ShiftsTheReferenceAUpAndDownAndMeasuresIt()
        {
            var c = new Cent { cent = 100 };
            Assert.Equal(466.164, c.Get_Freq(69, Sore_Koron.nothing));
            c.cent = -100;
            Assert.Equal(415.305, c.Get_Freq(69, Sore_Koron.nothing));
            c.Lafreq = 438;
            c.Get_La_Cent();
            Assert.Equal(-8, c.La_cent);
        }
    }
}
