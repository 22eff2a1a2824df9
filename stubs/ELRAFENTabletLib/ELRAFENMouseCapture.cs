// Stand-in for the maker's ELRAFENTabletLib library, which cannot be had: mouse drag capture.
using System.Drawing;
using System.Windows.Forms;

namespace ELRAFENTabletLib
{
    /// <summary>
    /// Follows the press, move and release of the mouse on a set of controls.
    /// </summary>
    public class ELRAFENMouseCapture
    {
        public event MouseEventHandler MouseMove;

        public bool IsDown;

        /// <summary>
        /// The pointer's position less the position where it was pressed, in the control's coordinates.
        /// </summary>
        public Size MoveDistanceFromTop;

        private Point DownAt;

        public ELRAFENMouseCapture(Control[] controls)
        {
            foreach (Control c in controls)
            {
                c.MouseDown += Control_MouseDown;
                c.MouseMove += Control_MouseMove;
                c.MouseUp += Control_MouseUp;
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            IsDown = true;
            DownAt = e.Location;
            MoveDistanceFromTop = Size.Empty;
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            MoveDistanceFromTop = new Size(e.X - DownAt.X, e.Y - DownAt.Y);
            MouseMove?.Invoke(sender, e);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            IsDown = false;
        }
    }
}
