/*
 * Starts the Windows Forms application by asking a SoftLock built with 411 for registration info
 * and stopping with a message if it returns null. It then looks for a Data folder, starting at the
 * startup folder and moving up through its parents, and opens Form1 with that path only if one is
 * found.
 */
#region

using System;
using System.IO;
using System.Windows.Forms;
using Shetab.LicenseControl.Helper;

#endregion

namespace Diapazon
{
    internal static class Program
    {
        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var s = new SoftLock(411);
            s.CheckLock();
            var r = s.GetRegistrationInfo();
            if (r == null)
            {
                MessageBox.Show("برنامه ثبت نشده است");
                // Without one of these exits, Main would go on to the Data search and run the form
                // while unregistered.
                if (Application.MessageLoop)
                {
                    Application.Exit();
                }
                else
                {
                    Environment.Exit(1);
                }
            }

            var dataPath = Find_Directory(Application.StartupPath, "Data");
            if (dataPath != "")
            {
                Application.Run(new Form1(dataPath));
            }
        }

        /// <summary>
        /// Checks for directoryName inside application_path, then recurses on the parent folder;
        /// e.g. from C:\App\bin it tries C:\App\bin\Data, C:\App\Data, then C:\Data.
        /// </summary>
        public static string Find_Directory(string application_path, string directoryName)
        {
            string strPath = application_path + "\\" + directoryName;
            var dataDir = new DirectoryInfo(strPath);
            if (dataDir.Exists)
            {
                return dataDir.FullName;
            }
            dataDir = new DirectoryInfo(application_path);
            dataDir = dataDir.Parent;

            // At a root, Parent is null, so reading FullName throws. The message then shows once
            // at that deepest level, and the empty string passes back up unchanged.
            try
            {
                return Find_Directory(dataDir.FullName, directoryName);
            }
            catch (Exception)
            {
                MessageBox.Show("پوشه مورد نظر یافت نشد");
            }
            return "";
        }
    }


    public enum Sore_Koron
    {
        nothing,
        sore,
        koron
    }
}
