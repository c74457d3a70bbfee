/*
 * Computes pitch frequencies for note numbers measured from 69, the reference A, with optional
 * fixed upward (sori) or downward (koron) cent offsets. Get_Freq calls Get_BaseLa to shift Lafreq
 * by the cent property, then scales by whole octaves and remaining semitones. The sori/koron path
 * reuses the plain equal-tempered result. Get_La_Cent works the other way, storing how far Lafreq
 * sits from 440 Hz in cents.
 */
using System;

namespace Diapazon
{
    class Cent
    {
        private int Octave;
        private double La_freq;
        private int Centchg;
        private int Sori;
        private int Koron;
        private int Lacent;

        public int octave
        {
            get { return Octave; }
            set { Octave = value; }
        }

        public double Lafreq
        {
            get { return La_freq; }
            set { La_freq = value; }
        }

        public int cent
        {
            get { return Centchg; }
            set { Centchg = value; }
        }

        public int sori
        {
            get { return Sori; }
            set { Sori = value; }
        }

        public int koron
        {
            get { return Koron; }
            set { Koron = value; }
        }

        public int La_cent
        {
            get { return Lacent; }
            set { Lacent = value; }
        }


        /// <summary>
        /// Defaults are a 440 Hz A with no cent shift, sori +33 cents and koron -67 cents.
        /// </summary>
        public Cent()
        {
            octave = 5;
            Lafreq = 440;
            cent = 0;
            sori = 33;
            koron = -67;
            La_cent = 0;
        }

        public double Get_Freq(int note, Sore_Koron sori_koron)
        {
            double base_freq, result;
            int diff, mod, oct_chg;
            double triet_freq;
            if (sori_koron == Sore_Koron.nothing)
            {
                try
                {
                    base_freq = Get_BaseLa();
                    diff = note - 69;//差を出す
                    // C# remainder keeps the dividend's sign, so notes below 69 can give a
                    // negative mod, which the else branch moves into 0..11.
                    mod = diff % 12;//12音剥き 0が一致になる
                    if (mod >= 0)
                    {
                        oct_chg = diff / 12;//オクターブの変化
                        triet_freq = base_freq * Math.Pow(2, oct_chg);
                    }
                    else
                    {
                        // Example: note 60 gives diff -9, diff / 12 truncates to 0, so oct_chg is
                        // 1 and mod becomes 3, giving 440 / 2 × 2^(3/12) ≈ 261.626.
                        oct_chg = Math.Abs(diff / 12 - 1);
                        triet_freq = base_freq / Math.Pow(2, oct_chg);
                        mod += 12;
                    }
                    // Equivalent to triet_freq × 2^(mod/12).
                    result = Math.Pow(10, mod * 100 * Math.Log10(2) / 1200 + Math.Log10(triet_freq));

                    return Math.Round(result, 3);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                    return 0;


            }
            }
            else
            {
                // Offsets are applied to the already rounded equal-tempered frequency.
                triet_freq = Get_Freq(note, Sore_Koron.nothing);
                if (sori_koron == Sore_Koron.sore)
                {
                    return Math.Round(Math.Pow(10, sori * Math.Log10(2) / 1200 + Math.Log10(triet_freq)), 3);
                }
                else if (sori_koron == Sore_Koron.koron)
                {
                    // Using Math.Abs means koron always lowers the pitch, whatever its sign.
                    return Math.Round(triet_freq / Math.Pow(10, Math.Abs(koron) * Math.Log10(2) / 1200), 3);
                }
                
                else
                    return 0;
            }
        }


        public double Get_BaseLa()
        {
            try
            {
                if (cent == 0)
                {
                    return Lafreq;
                }
                else if (cent > 0)
                {
                    // Multiplies by 2^(cent/1200); cent 100 on 440 gives about 466.164.
                    return Math.Pow(10, cent * Math.Log10(2) / 1200 + Math.Log10(Lafreq));
                }
                else
                {
                    return Lafreq / Math.Pow(10, Math.Abs(cent) * Math.Log10(2) / 1200);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                return 0;
            }

        }

        public void Get_La_Cent()
        {
            if (Lafreq >= 440)
            {
                // Convert.ToInt32 rounds to the nearest integer, so 442 Hz (about 7.85 cents)
                // stores 8.
                La_cent = Convert.ToInt32(1200 * Math.Log10(Lafreq / 440) / Math.Log10(2));
            }
            else
            {
                La_cent = -Convert.ToInt32(1200 * Math.Log10(440 / Lafreq) / Math.Log10(2));
            }
        }
    }

}
