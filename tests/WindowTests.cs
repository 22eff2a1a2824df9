using System;
using System.Windows.Forms;

namespace PelriVel.Tests
{
    /// <summary>
    /// Tests on a real main window, started fresh for each test and closed after it.
    /// </summary>
    public abstract class WindowTests : IDisposable
    {
        protected frmMain f = Ui.Start();

        public void Dispose()
        {
            if (!f.IsDisposed)
            {
                f.Close();
            }
        }

        protected T Get<T>(string name)
        {
            return Ui.Get<T>(f, name);
        }

        /// <summary>
        /// Presses Reset and gives the solved cube.
        /// </summary>
        protected string Solved()
        {
            Get<Button>("btnReset").PerformClick();
            return Ui.Cube(f);
        }
    }
}
