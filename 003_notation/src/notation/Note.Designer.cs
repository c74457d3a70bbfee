namespace notation
    {
    partial class Note
    {
        /// <summary> 
        /// Gerekli tasarýmcý deđiţkeni.
        /// </summary>
          private System.ComponentModel.IContainer components;
     

        /// <summary> 
        /// Kullanýlan tüm kaynaklarý temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse dođru; aksi halde yanlýţ.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Bileţen Tasarýmcýsý tarafýndan üretilen kod

        /// <summary> 
        /// Tasarýmcý desteđi için gerekli metot - bu metodun 
        /// içeriđini kod düzenleyici ile deđiţtirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScorePanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.h_down = new notation.DrawingArea();
            this.h_up = new notation.DrawingArea();
            this.ScorePanel.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.ScorePanel.AutoScroll = true;
            this.ScorePanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ScorePanel.Controls.Add(this.panel7);
            this.ScorePanel.Controls.Add(this.panel6);
            this.ScorePanel.Controls.Add(this.panel5);
            this.ScorePanel.Controls.Add(this.panel4);
            this.ScorePanel.Controls.Add(this.panel3);
            this.ScorePanel.Controls.Add(this.panel2);
            this.ScorePanel.Controls.Add(this.panel8);
            this.ScorePanel.Location = new System.Drawing.Point(0, 0);
            this.ScorePanel.Name = "panel1";
            this.ScorePanel.Size = new System.Drawing.Size(750, 230);
            this.ScorePanel.TabIndex = 0;

            //
            // panel7
            //
            this.panel7.BackColor = System.Drawing.Color.Red;
            this.panel7.Location = new System.Drawing.Point(97, 30);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1, 147);
            this.panel7.TabIndex = 2;
            //
            // panel6
            //
            this.panel6.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel6.Location = new System.Drawing.Point(27, 124);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(700, 1);
            this.panel6.TabIndex = 1;
            //
            // panel5
            //
            this.panel5.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel5.Location = new System.Drawing.Point(27, 110);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(700, 1);
            this.panel5.TabIndex = 1;
            //
            // panel4
            //
            this.panel4.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel4.Location = new System.Drawing.Point(27, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(700, 1);
            this.panel4.TabIndex = 1;
            //
            // panel3
            //
            this.panel3.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Location = new System.Drawing.Point(27, 82);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(700, 1);
            this.panel3.TabIndex = 1;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Location = new System.Drawing.Point(27, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 1);
            this.panel2.TabIndex = 0;
            //
            // panel8
            //
            this.panel8.BackColor = System.Drawing.Color.SkyBlue;
            this.panel8.Location = new System.Drawing.Point(66, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(31, 10);
            this.panel8.TabIndex = 3;
            //
            // h_down
            //
            this.h_down.Location = new System.Drawing.Point(0, 0);
            this.h_down.Name = "h_down";
            this.h_down.Size = new System.Drawing.Size(200, 100);
            this.h_down.TabIndex = 0;
            //
            // h_up
            //
            this.h_up.Location = new System.Drawing.Point(0, 0);
            this.h_up.Name = "h_up";
            this.h_up.Size = new System.Drawing.Size(200, 100);
            this.h_up.TabIndex = 0;
            //
            // Note
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ScorePanel);
            this.Name = "Note";
            this.Size = new System.Drawing.Size(750, 227);
            this.ScorePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ScorePanel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Drawing.Image half_down;
        private System.Drawing.Image half_up;
        private DrawingArea h_down;
        private DrawingArea h_up;
        private System.Windows.Forms.Panel panel7;
         public System.Windows.Forms.Panel panel8;

    }
}
