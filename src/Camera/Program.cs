/*
 * Starts the Windows Forms application with FormMain as its main window; the program ends when
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace Camera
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
