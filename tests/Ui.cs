using System;
using System.Diagnostics;
using System.Drawing;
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
        /// Shows a new main window in a fresh working folder, as Program.Main starts it.
        /// </summary>
        public static frmMain Start()
        {
            string dir = Path.Combine(Path.GetTempPath(), "iqv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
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
