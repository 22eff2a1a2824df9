/*
 * Starts the program on an STA thread: enables visual styles, keeps default text rendering, then
 * runs frmMain until that window closes.
 */
using System;
using System.Windows.Forms;

namespace PelriVel
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
