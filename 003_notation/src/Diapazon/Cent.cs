/*
 * Converts note numbers to frequencies from a tunable reference A, measured in cents. Get_Freq
 * takes its reference from Get_BaseLa, which shifts Lafreq by cent. Get_Sori_Koron_Freq then
 * raises or lowers that result by the sori or koron cent amounts.
 */
using System;
using System.Windows.Forms;
using notation;
namespace Diapazon
{
    class Cent
    {
        private Int32 Octave;
        private double La_freq;
        private Int32 Centchg;
        private Int32 Sori;
        private Int32 Koron;
        private Int32 Lacent;

        public Int32 octave
        {
            get { return Octave; }
            set { Octave = value; }
        }
        public double Lafreq
        {
            get { return La_freq; }
            set { La_freq = value; }
        }
        public Int32 cent
        {
            get { return Centchg; }
            set { Centchg = value; }
        }
        public Int32 sori
        {
            get { return Sori; }
            set { Sori = value; }
        }
        public Int32 koron
        {
            get { return Koron; }
            set { Koron = value; }
        }
        public Int32 La_cent
        {
            get { return Lacent; }
            set { Lacent = value; }
        }

        /// <summary>
        /// Defaults give A at 440 Hz with no shift, sori raising by 33 cents and koron lowering by
        /// 67.
        /// </summary>
        public Cent()
        {
            octave = 5;
            Lafreq = 440.0;
            cent = 0;
            sori = 33;
            koron = -67;
            La_cent = 0;
        }
        public double Get_Freq(Int32 note)
        {
            try
            {
                double La_freq = Get_BaseLa();
                double freq;
                Int32 mod;
                double base_LA_Octave;
                // C# remainder keeps the dividend's sign, so notes below 69 give a mod between -11
                // and 0.
                mod = ((note - 69) % 12);
                if (mod >= 0)
                {
                    // The division is integer, so only whole octaves are applied here; the
                    // remaining semitones come from mod. Note 72 gives 440 here, then 440·2^(3/12)
                    // ≈ 523.25.
                    base_LA_Octave = La_freq * System.Math.Pow(2, (note - 69) / 12);
                }
                else
                {
                    // For note 60, (-9)/12 truncates to 0, so this divides by 2^1 for a base of
                    // 220, and mod becomes 3. The result is 220·2^(3/12) ≈ 261.63.
                    base_LA_Octave = La_freq / System.Math.Pow(2, System.Math.Abs((note - 69) / 12 - 1));
                    mod = mod + 12;
                }
                // This equals base_LA_Octave·2^(mod/12), written in base-10 logarithms.
                freq = System.Math.Pow(10, mod * 100 * System.Math.Log10(2) / 1200 + System.Math.Log10(base_LA_Octave));

                return freq;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return 0;
            }


        }
        public double Get_Sori_Koron_Freq(Int32 note, Sore_Koron sori_koron)
        {
            double note_freq = Get_Freq(note);
            if (sori_koron == Sore_Koron.sore)
            {
                return System.Math.Pow(10, sori * System.Math.Log10(2) / 1200 + System.Math.Log10(note_freq));
            }
            if (sori_koron == Sore_Koron.koron)
            {
                return note_freq / System.Math.Pow(10, System.Math.Abs(koron) * System.Math.Log10(2) / 1200);
            }
            // Any other sori_koron value yields 0.
            return 0;
        }


        public double Get_BaseLa()
        {
            try
            {

                if (cent == 0)
                {
                    return Lafreq;
                }

                if (cent > 0)
                {
                    // Raises Lafreq by cent cents: cent 100 gives 440·2^(100/1200) ≈ 466.16.
                    return System.Math.Pow(10, cent * System.Math.Log10(2) / 1200 + System.Math.Log10(Lafreq));
                }

                return Lafreq / System.Math.Pow(10, System.Math.Abs(cent) * System.Math.Log10(2) / 1200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return 0;
            }

        }

        /// <summary>
        /// Stores the cent offset of Lafreq from 440 Hz, rounded by Convert.ToInt32. For example,
        /// 442 Hz gives about 7.85, stored as 8. The cent property is left unchanged.
        /// </summary>
        public void Get_La_Cent()
        {
            if (Lafreq >= 440)
            {
                La_cent = Convert.ToInt32((1200 * System.Math.Log10(Lafreq / 440)) / System.Math.Log10(2));
            }
            else
            {
                La_cent = -Convert.ToInt32((1200 * System.Math.Log10(440 / Lafreq)) / System.Math.Log10(2));
            }

        }
    }
}
