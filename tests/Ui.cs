using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ISOPGL;
using PelriVel;

namespace PelriVel.Tests
{
    /// <summary>
    /// Drives a real frmMain: its private members by reflection, its mouse through its controls.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Shows a new main window, as Program.Main starts it, by default in a fresh working folder.
        /// </summary>
        public static frmMain Start(bool newFolder = true)
        {
            if (newFolder)
            {
                string dir = Path.Combine(Path.GetTempPath(), "iqv-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.CurrentDirectory = dir;
            }
            frmMain f = new frmMain();
            f.Show();
            Pump(200);
            return f;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>
        /// Pumps messages until timer1 stops: the running turn or undo has ended.
        /// </summary>
        public static void WaitTurns(frmMain f)
        {
            Timer t = Get<Timer>(f, "timer1");
            Stopwatch sw = Stopwatch.StartNew();
            while (t.Enabled && sw.ElapsedMilliseconds < 30000)
            {
                Pump(20);
            }
        }

        /// <summary>
        /// Presses, moves and releases the left button on a control, in its own coordinates.
        /// </summary>
        public static void Drag(Control c, Point from, Point to)
        {
            Mouse(c, "OnMouseDown", from);
            Mouse(c, "OnMouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Mouse(c, "OnMouseMove", to);
            Mouse(c, "OnMouseUp", to);
        }

        public static void Mouse(Control c, string handler, Point p)
        {
            Call(c, handler, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// The grid index of every cubelet, by number.
        /// </summary>
        public static string Cube(frmMain f)
        {
            tyut model = Get<tyut>(f, "tyut");
            GL3D gl = Get<GL3D>(f, "ty");
            string s = "";
            for (int i = 0; i < gl.RootObject.Objects.Count; i++)
            {
                Point3D p = model.GetPoint(i);
                s += p.X + "," + p.Y + "," + p.Z + ";";
            }
            return s;
        }

        /// <summary>
        /// The outer stickers of the cube.
        /// </summary>
        public static List<Surface> Stickers(frmMain f)
        {
            List<Surface> list = new List<Surface>();
            foreach (GLObject o in Get<GL3D>(f, "ty").RootObject.Objects)
            {
                list.AddRange(o.Surfaces.FindAll(s => s.Texture != null));
            }
            return list;
        }

        /// <summary>
        /// How many pixels differ from the top-left one.
        /// </summary>
        public static int Ink(Bitmap bmp)
        {
            int count = 0;
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    count += bmp.GetPixel(x, y) != bmp.GetPixel(0, 0) ? 1 : 0;
                }
            }
            return count;
        }

        /// <summary>
        /// Writes a 300×300 picture, left half and right half in two colours, and gives its full path.
        /// </summary>
        public static string Picture(string name, Color left, Color right)
        {
            using (Bitmap bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(left);
                g.FillRectangle(new SolidBrush(right), 150, 0, 150, 300);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(name)));
                bmp.Save(name, name.EndsWith(".bmp") ? ImageFormat.Bmp : ImageFormat.Png);
            }
            return Path.GetFullPath(name);
        }

        /// <summary>
        /// When the Setup dialog opens, acts on it and presses one of its buttons.
        /// </summary>
        public static void OnSetup(Action<frmSetup> act, string button)
        {
            Timer t = new Timer { Interval = 100 };
            frmSetup seen = null;
            // Acts on the second sighting, once the dialog's modal loop is surely running.
            t.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    frmSetup s = open as frmSetup;
                    if (s != null && s.Visible && s == seen)
                    {
                        t.Dispose();
                        act(s);
                        Get<Button>(s, button).PerformClick();
                        return;
                    }
                    seen = s ?? seen;
                }
            };
            t.Start();
        }

        /// <summary>
        /// The middle on picBack of the drawn sticker of the cubelet at (x, y, z) on a face.
        /// </summary>
        public static Point Sticker(frmMain f, int x, int y, int z, int face)
        {
            Get<PictureBox>(f, "picBack").Refresh();
            tyut model = Get<tyut>(f, "tyut");
            foreach (Surface s in Get<GL3D>(f, "ty").Surfaces)
            {
                if (model.GetPoint(s.ParentObject.Num).Equals(new Point3D(x, y, z)) && model.GetFaceNum(s, new Point3D(x, y, z)) == face)
                {
                    PointF[] p = s.ScreenPoints;
                    return new Point((int)((p[0].X + p[3].X) / 2), (int)((p[0].Y + p[3].Y) / 2));
                }
            }
            throw new InvalidOperationException("sticker not drawn");
        }
    }
}
