/*
 * Entry point: enables visual styles, keeps GDI text rendering as the default, and runs MainForm
 * until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_1
{
    static class Program
    {
        /// <summary>
        /// จุดเริ่มต้นของโปรแกรมหลัก
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
