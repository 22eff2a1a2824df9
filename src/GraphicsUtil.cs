using System.Drawing;
using System.Drawing.Drawing2D;

namespace PelriVel
{
    /// <summary>
    /// Drawing helpers.
    /// </summary>
    static class GraphicsUtil
    {
        /// <summary>
        /// A bitmap of that size, transparent outside a filled and edged rectangle whose named
        /// corners are rounded.
        /// </summary>
        public static Image RoundCorner(Size size, Color Fill, int Radius, Color Edge, bool TopLeft, bool TopRight, bool BottomLeft, bool BottomRight)
        {
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            int d = Radius * 2;
            int r = size.Width - 1;
            int b = size.Height - 1;
            using (GraphicsPath path = new GraphicsPath())
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(Fill))
            using (Pen pen = new Pen(Edge))
            {
                AddCorner(path, TopLeft, 0, 0, d, 180);
                AddCorner(path, TopRight, r, 0, d, 270);
                AddCorner(path, BottomRight, r, b, d, 0);
                AddCorner(path, BottomLeft, 0, b, d, 90);
                path.CloseFigure();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
            return bmp;
        }

        /// <summary>
        /// Adds the corner at (x, y) to the path: an arc of diameter d, or the sharp point.
        /// </summary>
        private static void AddCorner(GraphicsPath path, bool Round, int x, int y, int d, float StartAngle)
        {
            if (Round)
            {
                path.AddArc(x == 0 ? 0 : x - d, y == 0 ? 0 : y - d, d, d, StartAngle, 90);
            }
            else
            {
                path.AddLine(x, y, x, y);
            }
        }
    }
}
