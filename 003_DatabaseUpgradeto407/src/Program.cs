/*
 * Runs MainForm on an STA thread, with visual styles and GDI text rendering.
 */
using System;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_0_7
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
