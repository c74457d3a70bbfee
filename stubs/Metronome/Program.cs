// Stand-in for metronome.exe, a program that ships beside ObroMex but is not part of this code. It
// only opens a window, so that the Tools page's metronome button starts a real program.
using System;
using System.Windows.Forms;

namespace Metronome
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "مترونوم", Width = 300, Height = 120 };
            form.Controls.Add(new Label { Text = "metronome.exe (stand-in)", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Application.Run(form);
        }
    }
}
