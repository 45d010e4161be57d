/*
 * Starts the Windows Forms message loop on one MainForm, handing it all command-line arguments
 * joined into a single string, or an empty string when none are given.
 */
using System;
using System.Windows.Forms;

namespace ComputerVisionDemo
{
    static class Program
    {
        /// <summary>
        /// Az alkalmazás fő belépési pontja.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length>0)
            {
                string argument = string.Empty;
                // Arguments are appended with no separator, so "a b" and "c" become "a bc".
                foreach (var arg in args)
                {
                    argument += arg;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(argument));
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(""));
            }            
        }
    }
}
