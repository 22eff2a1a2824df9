// Stand-in for the maker's ISOPGL library, which cannot be had: the views' mouse state.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ISOPGL
{
    /// <summary>
    /// Follows the mouse on the views and raises their events after updating its state.
    /// </summary>
    public class GLMouse
    {
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;

        public bool IsDown;

        /// <summary>
        /// The pointer's distance in pixels from where it was pressed.
        /// </summary>
        public float FarXY;

        private Point DownAt;
        private Point Now;

        public GLMouse(PictureBox[] views)
        {
            foreach (PictureBox view in views)
            {
                view.MouseDown += View_MouseDown;
                view.MouseMove += View_MouseMove;
                view.MouseUp += View_MouseUp;
            }
        }

        /// <summary>
        /// The direction from the press point to the pointer in degrees, 0 = right, 90 = down.
        /// </summary>
        public float MoveAngle()
        {
            return (float)(Math.Atan2(Now.Y - DownAt.Y, Now.X - DownAt.X) * 180 / Math.PI);
        }

        private void Track(Point p)
        {
            Now = p;
            FarXY = (float)Math.Sqrt((Now.X - DownAt.X) * (Now.X - DownAt.X) + (Now.Y - DownAt.Y) * (Now.Y - DownAt.Y));
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            IsDown = true;
            DownAt = e.Location;
            Track(e.Location);
            MouseDown?.Invoke(sender, e);
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            Track(e.Location);
            MouseMove?.Invoke(sender, e);
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            IsDown = false;
            Track(e.Location);
            MouseUp?.Invoke(sender, e);
        }
    }
}
