// Stand-in for the maker's ELRAFENTabletLib library, which cannot be had: a slide-to-confirm switch.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELRAFENTabletLib
{
    /// <summary>
    /// A knob drawn in a picture box; slid to the far end it turns checked.
    /// </summary>
    public class ELRAFENSlider
    {
        public event EventHandler CheckedChanged;

        public bool Checked;

        private PictureBox Box;
        private string KnobText;
        private string TrackText;
        private string EndText;
        private float KnobShare;
        private int KnobX;
        private bool IsDragging;
        private int PressX;
        private int PressKnobX;

        public ELRAFENSlider(PictureBox box, string knobText, string trackText, string endText, float knobShare)
        {
            Box = box;
            KnobText = knobText;
            TrackText = trackText;
            EndText = endText;
            KnobShare = knobShare;
            box.MouseDown += Box_MouseDown;
            box.MouseMove += Box_MouseMove;
            box.MouseUp += Box_MouseUp;
        }

        private int KnobWidth
        {
            get { return (int)(Box.Width * KnobShare); }
        }

        private int EndX
        {
            get { return Box.Width - KnobWidth; }
        }

        /// <summary>
        /// Paints the track, its texts and the knob into the box.
        /// </summary>
        public void Draw()
        {
            Bitmap bmp = new Bitmap(Box.Width, Box.Height);
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Box.BackColor);
                g.DrawString(TrackText, Box.Font, Brushes.Black, new RectangleF(0, 0, Box.Width, Box.Height), centre);
                g.DrawString(EndText, Box.Font, Brushes.Black, new RectangleF(EndX, 0, KnobWidth, Box.Height), centre);
                g.FillRectangle(Brushes.DimGray, KnobX, 0, KnobWidth, Box.Height);
                g.DrawString(KnobText, Box.Font, Brushes.White, new RectangleF(KnobX, 0, KnobWidth, Box.Height), centre);
            }
            Box.Image = bmp;
        }

        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            IsDragging = e.X >= KnobX && e.X < KnobX + KnobWidth;
            PressX = e.X;
            PressKnobX = KnobX;
        }

        private void Box_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragging)
            {
                KnobX = Math.Max(0, Math.Min(EndX, PressKnobX + e.X - PressX));
                Draw();
            }
        }

        private void Box_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsDragging)
            {
                return;
            }
            IsDragging = false;
            if (KnobX >= EndX)
            {
                Checked = true;
                Draw();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                // Let go short of the end: the knob springs back.
                KnobX = 0;
                Draw();
            }
        }
    }
}
