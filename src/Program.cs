/*
 * Starts the application: enables visual styles, makes GDI text rendering the default, then runs
 * FormMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace MIVOTIX
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
