extern alias staff;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using staff::notation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class NotationTests
    {
        private static Form3 Open()
        {
            var form = new Form3();
            form.Show();
            return form;
        }

        private static void Choose(Form3 form, int name, int octave, Sore_Koron sign, Note_Duration duration, Dot dot, int cent)
        {
            form.Note_Name = name;
            form.Cent_Octave = octave;
            form.cmbSoreKoron.SelectedIndex = (int)sign;
            form.cmbDuration.SelectedIndex = (int)Math.Log((int)duration, 2);
            form.cmbDot.SelectedIndex = (int)dot;
            form.Cent_Numeric = cent;
        }

        private static Control Find(Form3 form, string name)
        {
            return form.note1.Controls.Find(name, true).FirstOrDefault(c => c.Name == name && !c.IsDisposed);
        }

        private static string[] Play(Form3 form)
        {
            TextWriter console = Console.Out;
            var sent = new StringWriter();
            Console.SetOut(sent);
            try
            {
                form.btPlay.PerformClick();
                DateTime deadline = DateTime.Now.AddSeconds(10);
                while (form.playing && DateTime.Now < deadline)
                    Application.DoEvents();
            }
            finally
            {
                Console.SetOut(console);
            }
            return sent.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void Form3_AppendsNotesAndRestsOnTheStaff()
        {
            using (Form3 form = Open())
            {
                Choose(form, 2, 2, Sore_Koron.sore, Note_Duration.eighth, Dot.One_Dot, 20);
                form.btInsertNote.PerformClick();
                form.cmbDuration.SelectedIndex = 2;
                form.btInsertRest.PerformClick();

                Assert.Equal(3, form.note1.current);
                Assert.Equal(64, form.note1.Anote_no[1]);
                Assert.Equal(Sore_Koron.sore, form.note1.Asori_koron[1]);
                Assert.Equal(20, form.note1.Acent[1]);
                Control head = Find(form, "n1");
                Assert.Equal(form.note1.note_position[64] - head.Height + 14, head.Top);
                Assert.NotNull(Find(form, "s1"));
                Assert.NotNull(Find(form, "dot1"));
                Assert.Equal("20", Find(form, "cent1").Text);
                Assert.Equal("2", Find(form, "no2").Text);
                Assert.Equal(form.note1.Rest_Duration[4], Find(form, "r2").Top);
            }
        }

        [Fact]
        public void Form3_SelectsByClickAndReplacesTheSlot()
        {
            using (Form3 form = Open())
            {
                Choose(form, 6, 2, Sore_Koron.nothing, Note_Duration.quarter, Dot.nothing, -15);
                form.btInsertNote.PerformClick();
                Choose(form, 0, 1, Sore_Koron.nothing, Note_Duration.half, Dot.nothing, 0);
                form.btInsertNote.PerformClick();

                form.note1.Note_Click(Find(form, "n1"), EventArgs.Empty);
                Assert.Equal(1, form.note1.control_no);
                Assert.Equal(6, form.Note_Name);
                Assert.Equal(2, form.Cent_Octave);
                Assert.Equal(-15, form.Cent_Numeric);

                Choose(form, 4, 3, Sore_Koron.diez, Note_Duration.quarter, Dot.nothing, 0);
                form.btReplace.PerformClick();
                Assert.Equal(79, form.note1.Anote_no[1]);
                Assert.Equal(form.note1.note_position[79], Find(form, "n1").Top);
                Assert.NotNull(Find(form, "s1"));
                Assert.Null(Find(form, "cent1"));

                form.btNext.PerformClick();
                form.btReplaceRest.PerformClick();
                Assert.NotNull(Find(form, "r2"));
                Assert.Null(Find(form, "n2"));
                Assert.Equal(0, form.note1.Anote_no[2]);
            }
        }

        [Fact]
        public void Form3_DeleteTakesTheLastSlotWithItsLabels()
        {
            using (Form3 form = Open())
            {
                Choose(form, 0, 2, Sore_Koron.bemol, Note_Duration.quarter, Dot.nothing, 0);
                form.btInsertNote.PerformClick();
                Choose(form, 1, 1, Sore_Koron.nothing, Note_Duration.quarter, Dot.Two_Dot, 30);
                form.btInsertNote.PerformClick();

                form.btDelete.PerformClick();
                Assert.Equal(2, form.note1.current);
                Assert.Null(Find(form, "n2"));
                Assert.Null(Find(form, "dot2"));
                Assert.Null(Find(form, "no2"));
                Assert.Null(Find(form, "cent2"));

                form.Cent_Numeric = 0;
                form.btInsertNote.PerformClick();
                Assert.Null(Find(form, "cent2"));
                Assert.NotNull(Find(form, "n1"));
                Assert.NotNull(Find(form, "s1"));
            }
        }

        [Fact]
        public void Delete_KeepsTheLedgerLinesOfOtherSlots()
        {
            using (Form3 form = Open())
            {
                Choose(form, 0, 1, Sore_Koron.nothing, Note_Duration.quarter, Dot.nothing, 0);
                for (int i = 0; i < 12; i++)
                    form.btInsertNote.PerformClick();
                form.btDelete.PerformClick();
                Assert.NotNull(Find(form, "D12"));
                Assert.Null(Find(form, "D112"));
            }
        }

        [Fact]
        public void Form3_PlaysEachSlotAtItsPitchAndRestsInSilence()
        {
            using (Form3 form = Open())
            {
                Choose(form, 5, 2, Sore_Koron.nothing, Note_Duration.sixty_fourth, Dot.nothing, 0);
                form.btInsertNote.PerformClick();
                form.btInsertRest.PerformClick();
                Choose(form, 5, 2, Sore_Koron.nothing, Note_Duration.sixty_fourth, Dot.nothing, 25);
                form.btInsertNote.PerformClick();

                string[] sent = Play(form);
                Assert.Equal(new[]
                {
                    "PitchWheel 0 0 64", "NoteOn 0 69 100", "NoteOff 0 69 0",
                    "PitchWheel 0 0 72", "NoteOn 0 69 100", "NoteOff 0 69 0"
                }, sent);
                Assert.False(form.playing);
            }
        }

        [Fact]
        public void Form3_PauseHoldsTheSlotAndBlocksSelection()
        {
            using (Form3 form = Open())
            {
                Choose(form, 0, 2, Sore_Koron.nothing, Note_Duration.whole, Dot.nothing, 0);
                form.btInsertNote.PerformClick();
                form.btInsertNote.PerformClick();
                form.btPlay.PerformClick();
                form.btPause.PerformClick();
                Assert.True(form.pausing);

                form.note1.Note_Click(Find(form, "n2"), EventArgs.Empty);
                Assert.Equal(0, form.note1.control_no);

                form.btStop.PerformClick();
                form.note1.Note_Click(Find(form, "n2"), EventArgs.Empty);
                Assert.Equal(2, form.note1.control_no);
            }
        }

        [Theory]
        [InlineData(Sore_Koron.diez, "PitchWheel 0 0 64", "NoteOn 0 63 100")]
        [InlineData(Sore_Koron.bemol, "PitchWheel 0 0 64", "NoteOn 0 61 100")]
        [InlineData(Sore_Koron.sore, "PitchWheel 0 72 74", "NoteOn 0 62 100")]
        [InlineData(Sore_Koron.koron, "PitchWheel 0 72 74", "NoteOn 0 61 100")]
        public void Accidentals_KeepTheNaturalsRowAndSoundTheirPitch(Sore_Koron sign, string bend, string on)
        {
            using (Form3 form = Open())
            {
                Choose(form, 1, 2, sign, Note_Duration.sixty_fourth, Dot.nothing, 0);
                form.btInsertNote.PerformClick();
                Assert.Equal(form.note1.note_position[62], Find(form, "n1").Top + Find(form, "n1").Height - 14);
                string[] sent = Play(form);
                Assert.Equal(bend, sent[0]);
                Assert.Equal(on, sent[1]);
            }
        }

        [Theory]
        [InlineData(0, 1, 1)]
        [InlineData(6, 2, 2)]
        [InlineData(6, 3, 3)]
        public void Reload_FoldsTheNoteBackToItsNameAndOctave(int name, int octave, int expected)
        {
            using (Form3 form = Open())
            {
                Choose(form, name, octave, Sore_Koron.nothing, Note_Duration.quarter, Dot.nothing, 0);
                form.btInsertNote.PerformClick();
                form.Note_Name = 3;
                form.Cent_Octave = 1;
                form.note1.Note_Click(Find(form, "n1"), EventArgs.Empty);
                Assert.Equal(name, form.Note_Name);
                Assert.Equal(expected, form.Cent_Octave);
            }
        }

        [Fact]
        public void Staff_HoldsAsManySlotsAsItsArrays()
        {
            using (Form3 form = Open())
            {
                for (int i = 0; i < form.note1.ArrayLenght; i++)
                    form.note1.Insert_Rest(Note_Duration.quarter);
                Assert.Equal(form.note1.ArrayLenght, form.note1.current);
                form.btInsertRest.PerformClick();
                Assert.Equal(form.note1.ArrayLenght, form.note1.current);
                Assert.NotNull(Find(form, "r99"));
            }
        }
    }
}
