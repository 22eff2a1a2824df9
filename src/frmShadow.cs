using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriVel
{
    /// <summary>
    /// The shadow of a window: dark, half-transparent, just down and right of it.
    /// </summary>
    public class frmShadow : Form
    {
        /// <summary>
        /// How far down and right of the window the shadow sits.
        /// </summary>
        private const int ShadowOffset = 6;

        private Form Target;

        public frmShadow(Form owner)
        {
            Target = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
            Follow(this, EventArgs.Empty);
            owner.Move += Follow;
            owner.Resize += Follow;
            owner.FormClosed += Owner_FormClosed;
        }

        /// <summary>
        /// Takes the window's size and place, moved down and right.
        /// </summary>
        private void Follow(object sender, EventArgs e)
        {
            Bounds = new Rectangle(Target.Left + ShadowOffset, Target.Top + ShadowOffset, Target.Width, Target.Height);
        }

        private void Owner_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }
    }
}
