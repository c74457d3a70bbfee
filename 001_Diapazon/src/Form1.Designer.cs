namespace Diapazon
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNoteCaption = new System.Windows.Forms.Label();
            this.cmbNote = new System.Windows.Forms.ComboBox();
            this.lblOctaveCaption = new System.Windows.Forms.Label();
            this.numOctave = new System.Windows.Forms.NumericUpDown();
            this.lblSoreKoronCaption = new System.Windows.Forms.Label();
            this.cmbSoreKoron = new System.Windows.Forms.ComboBox();
            this.lblLaCaption = new System.Windows.Forms.Label();
            this.numLa = new System.Windows.Forms.NumericUpDown();
            this.lblCentCaption = new System.Windows.Forms.Label();
            this.numCent = new System.Windows.Forms.NumericUpDown();
            this.lblSoriCaption = new System.Windows.Forms.Label();
            this.numSori = new System.Windows.Forms.NumericUpDown();
            this.lblKoronCaption = new System.Windows.Forms.Label();
            this.numKoron = new System.Windows.Forms.NumericUpDown();
            this.lblFreqCaption = new System.Windows.Forms.Label();
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblLaCentCaption = new System.Windows.Forms.Label();
            this.lblLaCent = new System.Windows.Forms.Label();
            this.btPlay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblNoteCaption
            this.lblNoteCaption.AutoSize = true;
            this.lblNoteCaption.Location = new System.Drawing.Point(200, 15);
            this.lblNoteCaption.Text = "نت";
            // cmbNote
            this.cmbNote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNote.Items.AddRange(new object[] { "دو", "دو دیز", "ر", "ر دیز", "می", "فا", "فا دیز", "سل", "سل دیز", "لا", "لا دیز", "سی" });
            this.cmbNote.Location = new System.Drawing.Point(12, 12);
            this.cmbNote.Size = new System.Drawing.Size(170, 21);
            this.cmbNote.SelectedIndexChanged += new System.EventHandler(this.Show_Freq);
            // lblOctaveCaption
            this.lblOctaveCaption.AutoSize = true;
            this.lblOctaveCaption.Location = new System.Drawing.Point(200, 45);
            this.lblOctaveCaption.Text = "اکتاو";
            // numOctave
            this.numOctave.DecimalPlaces = 0;
            this.numOctave.Minimum = new decimal(0);
            this.numOctave.Maximum = new decimal(9);
            this.numOctave.Value = new decimal(5);
            this.numOctave.Location = new System.Drawing.Point(12, 42);
            this.numOctave.Size = new System.Drawing.Size(170, 20);
            this.numOctave.ValueChanged += new System.EventHandler(this.Show_Freq);
            // lblSoreKoronCaption
            this.lblSoreKoronCaption.AutoSize = true;
            this.lblSoreKoronCaption.Location = new System.Drawing.Point(200, 75);
            this.lblSoreKoronCaption.Text = "سری / کرن";
            // cmbSoreKoron
            this.cmbSoreKoron.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoreKoron.Items.AddRange(new object[] { "هیچ", "سری", "کرن" });
            this.cmbSoreKoron.Location = new System.Drawing.Point(12, 72);
            this.cmbSoreKoron.Size = new System.Drawing.Size(170, 21);
            this.cmbSoreKoron.SelectedIndexChanged += new System.EventHandler(this.Show_Freq);
            // lblLaCaption
            this.lblLaCaption.AutoSize = true;
            this.lblLaCaption.Location = new System.Drawing.Point(200, 105);
            this.lblLaCaption.Text = "فرکانس لا (هرتز)";
            // numLa
            this.numLa.DecimalPlaces = 2;
            this.numLa.Minimum = new decimal(1);
            this.numLa.Maximum = new decimal(2000);
            this.numLa.Value = new decimal(440);
            this.numLa.Location = new System.Drawing.Point(12, 102);
            this.numLa.Size = new System.Drawing.Size(170, 20);
            this.numLa.ValueChanged += new System.EventHandler(this.Show_Freq);
            // lblCentCaption
            this.lblCentCaption.AutoSize = true;
            this.lblCentCaption.Location = new System.Drawing.Point(200, 135);
            this.lblCentCaption.Text = "تغییر لا (سنت)";
            // numCent
            this.numCent.DecimalPlaces = 0;
            this.numCent.Minimum = new decimal(-1200);
            this.numCent.Maximum = new decimal(1200);
            this.numCent.Value = new decimal(0);
            this.numCent.Location = new System.Drawing.Point(12, 132);
            this.numCent.Size = new System.Drawing.Size(170, 20);
            this.numCent.ValueChanged += new System.EventHandler(this.Show_Freq);
            // lblSoriCaption
            this.lblSoriCaption.AutoSize = true;
            this.lblSoriCaption.Location = new System.Drawing.Point(200, 165);
            this.lblSoriCaption.Text = "اندازه سری (سنت)";
            // numSori
            this.numSori.DecimalPlaces = 0;
            this.numSori.Minimum = new decimal(-100);
            this.numSori.Maximum = new decimal(100);
            this.numSori.Value = new decimal(33);
            this.numSori.Location = new System.Drawing.Point(12, 162);
            this.numSori.Size = new System.Drawing.Size(170, 20);
            this.numSori.ValueChanged += new System.EventHandler(this.Show_Freq);
            // lblKoronCaption
            this.lblKoronCaption.AutoSize = true;
            this.lblKoronCaption.Location = new System.Drawing.Point(200, 195);
            this.lblKoronCaption.Text = "اندازه کرن (سنت)";
            // numKoron
            this.numKoron.DecimalPlaces = 0;
            this.numKoron.Minimum = new decimal(-100);
            this.numKoron.Maximum = new decimal(100);
            this.numKoron.Value = new decimal(-67);
            this.numKoron.Location = new System.Drawing.Point(12, 192);
            this.numKoron.Size = new System.Drawing.Size(170, 20);
            this.numKoron.ValueChanged += new System.EventHandler(this.Show_Freq);
            // lblFreqCaption
            this.lblFreqCaption.AutoSize = true;
            this.lblFreqCaption.Location = new System.Drawing.Point(200, 222);
            this.lblFreqCaption.Text = "فرکانس (هرتز)";
            // lblFreq
            this.lblFreq.AutoSize = true;
            this.lblFreq.Location = new System.Drawing.Point(12, 222);
            // lblLaCentCaption
            this.lblLaCentCaption.AutoSize = true;
            this.lblLaCentCaption.Location = new System.Drawing.Point(200, 252);
            this.lblLaCentCaption.Text = "سنت لا از ۴۴۰";
            // lblLaCent
            this.lblLaCent.AutoSize = true;
            this.lblLaCent.Location = new System.Drawing.Point(12, 252);
            // btPlay
            this.btPlay.Location = new System.Drawing.Point(12, 282);
            this.btPlay.Size = new System.Drawing.Size(170, 28);
            this.btPlay.Text = "پخش";
            this.btPlay.Click += new System.EventHandler(this.btPlay_Click);
            // Form1
            this.ClientSize = new System.Drawing.Size(330, 322);
            this.Controls.Add(this.lblNoteCaption);
            this.Controls.Add(this.cmbNote);
            this.Controls.Add(this.lblOctaveCaption);
            this.Controls.Add(this.numOctave);
            this.Controls.Add(this.lblSoreKoronCaption);
            this.Controls.Add(this.cmbSoreKoron);
            this.Controls.Add(this.lblLaCaption);
            this.Controls.Add(this.numLa);
            this.Controls.Add(this.lblCentCaption);
            this.Controls.Add(this.numCent);
            this.Controls.Add(this.lblSoriCaption);
            this.Controls.Add(this.numSori);
            this.Controls.Add(this.lblKoronCaption);
            this.Controls.Add(this.numKoron);
            this.Controls.Add(this.lblFreqCaption);
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.lblLaCentCaption);
            this.Controls.Add(this.lblLaCent);
            this.Controls.Add(this.btPlay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "دیاپازون";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblNoteCaption;
        internal System.Windows.Forms.ComboBox cmbNote;
        internal System.Windows.Forms.Label lblOctaveCaption;
        internal System.Windows.Forms.NumericUpDown numOctave;
        internal System.Windows.Forms.Label lblSoreKoronCaption;
        internal System.Windows.Forms.ComboBox cmbSoreKoron;
        internal System.Windows.Forms.Label lblLaCaption;
        internal System.Windows.Forms.NumericUpDown numLa;
        internal System.Windows.Forms.Label lblCentCaption;
        internal System.Windows.Forms.NumericUpDown numCent;
        internal System.Windows.Forms.Label lblSoriCaption;
        internal System.Windows.Forms.NumericUpDown numSori;
        internal System.Windows.Forms.Label lblKoronCaption;
        internal System.Windows.Forms.NumericUpDown numKoron;
        internal System.Windows.Forms.Label lblFreqCaption;
        internal System.Windows.Forms.Label lblFreq;
        internal System.Windows.Forms.Label lblLaCentCaption;
        internal System.Windows.Forms.Label lblLaCent;
        internal System.Windows.Forms.Button btPlay;
    }
}
