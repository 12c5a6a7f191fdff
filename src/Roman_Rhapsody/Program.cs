/*
 * Runs the main window on an STA thread until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Roman_Rhapsody
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RRMainForm());
        }
    }
}
