namespace notation
{
    partial class Form3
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
            this.components = new System.ComponentModel.Container();
            this.note1 = new notation.Note();
            this.lblNoteName = new System.Windows.Forms.Label();
            this.cmbNoteName = new System.Windows.Forms.ComboBox();
            this.lblOctave = new System.Windows.Forms.Label();
            this.numOctave = new System.Windows.Forms.NumericUpDown();
            this.lblSoreKoron = new System.Windows.Forms.Label();
            this.cmbSoreKoron = new System.Windows.Forms.ComboBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.cmbDuration = new System.Windows.Forms.ComboBox();
            this.lblDot = new System.Windows.Forms.Label();
            this.cmbDot = new System.Windows.Forms.ComboBox();
            this.lblCent = new System.Windows.Forms.Label();
            this.numCent = new System.Windows.Forms.NumericUpDown();
            this.btInsertNote = new System.Windows.Forms.Button();
            this.btInsertRest = new System.Windows.Forms.Button();
            this.btReplace = new System.Windows.Forms.Button();
            this.btReplaceRest = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.btNext = new System.Windows.Forms.Button();
            this.btPlay = new System.Windows.Forms.Button();
            this.btPause = new System.Windows.Forms.Button();
            this.btStop = new System.Windows.Forms.Button();
            this.playTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // note1
            this.note1.Location = new System.Drawing.Point(0, 0);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(750, 230);
            // lblNoteName
            this.lblNoteName.AutoSize = true;
            this.lblNoteName.Location = new System.Drawing.Point(10, 240);
            this.lblNoteName.Text = "نت";
            // cmbNoteName
            this.cmbNoteName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoteName.Items.AddRange(new object[] { "Do", "Re", "Mi", "Fa", "Sol", "La", "Si" });
            this.cmbNoteName.Location = new System.Drawing.Point(10, 258);
            this.cmbNoteName.Size = new System.Drawing.Size(110, 21);
            // lblOctave
            this.lblOctave.AutoSize = true;
            this.lblOctave.Location = new System.Drawing.Point(132, 240);
            this.lblOctave.Text = "اکتاو";
            // numOctave
            this.numOctave.Minimum = new decimal(1);
            this.numOctave.Maximum = new decimal(4);
            this.numOctave.Value = new decimal(2);
            this.numOctave.Location = new System.Drawing.Point(132, 258);
            this.numOctave.Size = new System.Drawing.Size(110, 20);
            // lblSoreKoron
            this.lblSoreKoron.AutoSize = true;
            this.lblSoreKoron.Location = new System.Drawing.Point(254, 240);
            this.lblSoreKoron.Text = "نشانه";
            // cmbSoreKoron
            this.cmbSoreKoron.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoreKoron.Items.AddRange(new object[] { "هیچ", "سری", "کرن", "دیز", "بمل" });
            this.cmbSoreKoron.Location = new System.Drawing.Point(254, 258);
            this.cmbSoreKoron.Size = new System.Drawing.Size(110, 21);
            // lblDuration
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(376, 240);
            this.lblDuration.Text = "کشش";
            // cmbDuration
            this.cmbDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuration.Items.AddRange(new object[] { "گرد", "سفید", "سیاه", "چنگ", "دولاچنگ", "سه لاچنگ", "چهار لاچنگ" });
            this.cmbDuration.Location = new System.Drawing.Point(376, 258);
            this.cmbDuration.Size = new System.Drawing.Size(110, 21);
            // lblDot
            this.lblDot.AutoSize = true;
            this.lblDot.Location = new System.Drawing.Point(498, 240);
            this.lblDot.Text = "نقطه";
            // cmbDot
            this.cmbDot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDot.Items.AddRange(new object[] { "هیچ", "یک نقطه", "دو نقطه" });
            this.cmbDot.Location = new System.Drawing.Point(498, 258);
            this.cmbDot.Size = new System.Drawing.Size(110, 21);
            // lblCent
            this.lblCent.AutoSize = true;
            this.lblCent.Location = new System.Drawing.Point(620, 240);
            this.lblCent.Text = "سنت";
            // numCent
            this.numCent.Minimum = new decimal(-100);
            this.numCent.Maximum = new decimal(100);
            this.numCent.Value = new decimal(0);
            this.numCent.Location = new System.Drawing.Point(620, 258);
            this.numCent.Size = new System.Drawing.Size(110, 20);
            // btInsertNote
            this.btInsertNote.Location = new System.Drawing.Point(10, 292);
            this.btInsertNote.Size = new System.Drawing.Size(140, 28);
            this.btInsertNote.Text = "افزودن نت";
            this.btInsertNote.Click += new System.EventHandler(this.btInsertNote_Click);
            // btInsertRest
            this.btInsertRest.Location = new System.Drawing.Point(156, 292);
            this.btInsertRest.Size = new System.Drawing.Size(140, 28);
            this.btInsertRest.Text = "افزودن سکوت";
            this.btInsertRest.Click += new System.EventHandler(this.btInsertRest_Click);
            // btReplace
            this.btReplace.Location = new System.Drawing.Point(302, 292);
            this.btReplace.Size = new System.Drawing.Size(140, 28);
            this.btReplace.Text = "جایگزینی با نت";
            this.btReplace.Click += new System.EventHandler(this.btReplace_Click);
            // btReplaceRest
            this.btReplaceRest.Location = new System.Drawing.Point(448, 292);
            this.btReplaceRest.Size = new System.Drawing.Size(140, 28);
            this.btReplaceRest.Text = "جایگزینی با سکوت";
            this.btReplaceRest.Click += new System.EventHandler(this.btReplaceRest_Click);
            // btDelete
            this.btDelete.Location = new System.Drawing.Point(594, 292);
            this.btDelete.Size = new System.Drawing.Size(140, 28);
            this.btDelete.Text = "حذف آخرین";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // btBack
            this.btBack.Location = new System.Drawing.Point(10, 326);
            this.btBack.Size = new System.Drawing.Size(140, 28);
            this.btBack.Text = "قبلی";
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // btNext
            this.btNext.Location = new System.Drawing.Point(156, 326);
            this.btNext.Size = new System.Drawing.Size(140, 28);
            this.btNext.Text = "بعدی";
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // btPlay
            this.btPlay.Location = new System.Drawing.Point(302, 326);
            this.btPlay.Size = new System.Drawing.Size(140, 28);
            this.btPlay.Text = "پخش";
            this.btPlay.Click += new System.EventHandler(this.btPlay_Click);
            // btPause
            this.btPause.Location = new System.Drawing.Point(448, 326);
            this.btPause.Size = new System.Drawing.Size(140, 28);
            this.btPause.Text = "مکث";
            this.btPause.Click += new System.EventHandler(this.btPause_Click);
            // btStop
            this.btStop.Location = new System.Drawing.Point(594, 326);
            this.btStop.Size = new System.Drawing.Size(140, 28);
            this.btStop.Text = "توقف";
            this.btStop.Click += new System.EventHandler(this.btStop_Click);
            // playTimer
            this.playTimer.Tick += new System.EventHandler(this.Play_Next);
            // Form3
            this.ClientSize = new System.Drawing.Size(750, 364);
            this.Controls.Add(this.note1);
            this.Controls.Add(this.lblNoteName);
            this.Controls.Add(this.cmbNoteName);
            this.Controls.Add(this.lblOctave);
            this.Controls.Add(this.numOctave);
            this.Controls.Add(this.lblSoreKoron);
            this.Controls.Add(this.cmbSoreKoron);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.cmbDuration);
            this.Controls.Add(this.lblDot);
            this.Controls.Add(this.cmbDot);
            this.Controls.Add(this.lblCent);
            this.Controls.Add(this.numCent);
            this.Controls.Add(this.btInsertNote);
            this.Controls.Add(this.btInsertRest);
            this.Controls.Add(this.btReplace);
            this.Controls.Add(this.btReplaceRest);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.btPlay);
            this.Controls.Add(this.btPause);
            this.Controls.Add(this.btStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.Text = "نت نویسی";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form3_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal notation.Note note1;
        internal System.Windows.Forms.Label lblNoteName;
        internal System.Windows.Forms.ComboBox cmbNoteName;
        internal System.Windows.Forms.Label lblOctave;
        internal System.Windows.Forms.NumericUpDown numOctave;
        internal System.Windows.Forms.Label lblSoreKoron;
        internal System.Windows.Forms.ComboBox cmbSoreKoron;
        internal System.Windows.Forms.Label lblDuration;
        internal System.Windows.Forms.ComboBox cmbDuration;
        internal System.Windows.Forms.Label lblDot;
        internal System.Windows.Forms.ComboBox cmbDot;
        internal System.Windows.Forms.Label lblCent;
        internal System.Windows.Forms.NumericUpDown numCent;
        internal System.Windows.Forms.Button btInsertNote;
        internal System.Windows.Forms.Button btInsertRest;
        internal System.Windows.Forms.Button btReplace;
        internal System.Windows.Forms.Button btReplaceRest;
        internal System.Windows.Forms.Button btDelete;
        internal System.Windows.Forms.Button btBack;
        internal System.Windows.Forms.Button btNext;
        internal System.Windows.Forms.Button btPlay;
        internal System.Windows.Forms.Button btPause;
        internal System.Windows.Forms.Button btStop;
        private System.Windows.Forms.Timer playTimer;
    }
}
