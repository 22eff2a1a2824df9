// Stand-in for the maker's ISOPGL library, which cannot be had. GL3D is a renderer: this plain
// stand-in draws the scene in orthographic view, textured faces painted far to near, no lighting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ISOPGL
{
    /// <summary>
    /// The 3D view: holds the scene, turns the view and draws it into a bitmap.
    /// </summary>
    public class GL3D
    {
        public Font Font;
        public bool IsLookMode;
        public bool IsLight;
        public float LightMin;
        public float LightMax;
        public GLLight Light = new GLLight();
        public le_drawflags DrawFlags;
        public GLObject RootObject = new GLObject(-1);
        public SurfaceList Surfaces = new SurfaceList();
        public GLMouse Mouse;

        private static readonly Color EdgeColor = Color.FromArgb(24, 24, 24);
        private float Scale = 1f;
        private double Tilt;
        private double Turn;
        private int ViewWidth;
        private int ViewHeight;

        public GL3D(PictureBox[] views)
        {
            Mouse = new GLMouse(views);
        }

        public bool KeyShift
        {
            get { return (Control.ModifierKeys & Keys.Shift) != 0; }
        }

        public bool KeyCtrl
        {
            get { return (Control.ModifierKeys & Keys.Control) != 0; }
        }

        public bool KeyAlt
        {
            get { return (Control.ModifierKeys & Keys.Alt) != 0; }
        }

        /// <summary>
        /// Camera setting of a real renderer; the stand-in looks along -Z.
        /// </summary>
        public void gluLookAt(float eyeX, float eyeY, float eyeZ, float centerX, float centerY, float centerZ, float upX, float upY, float upZ)
        {
        }

        /// <summary>
        /// Perspective of a real renderer; the stand-in draws orthographic.
        /// </summary>
        public void gluPerspective(float fovy, float aspect, float zNear, float zFar)
        {
        }

        /// <summary>
        /// Light of a real renderer; the stand-in has none.
        /// </summary>
        public void glLightPosition(float x, float y, float z)
        {
        }

        /// <summary>
        /// Camera of a real renderer; the stand-in has none.
        /// </summary>
        public void SetCameraPoition(float x, float y, float z)
        {
        }

        /// <summary>
        /// Pixels per unit, times RootObject.ScaleRate.
        /// </summary>
        public void glScale(float x, float y, float z)
        {
            Scale = x;
        }

        /// <summary>
        /// Turns the view: x about the screen's horizontal axis, y about the vertical one.
        /// </summary>
        public void gluLookRotate(float x, float y, float z)
        {
            // Negated so that dragging the background moves the cube with the pointer.
            Tilt = -x * Math.PI / 180;
            Turn = -y * Math.PI / 180;
        }

        public void SetViewSize(int width, int height)
        {
            ViewWidth = width;
            ViewHeight = height;
        }

        /// <summary>
        /// Makes the current vertices the new base, settled on the half-unit grid.
        /// </summary>
        public void glSetCurrentVertexInitAll()
        {
            foreach (GLObject o in RootObject.Objects)
            {
                foreach (Surface s in o.Surfaces)
                {
                    foreach (Point3D v in s.Vertices)
                    {
                        v.X = (float)Math.Round(v.X * 2) / 2;
                        v.Y = (float)Math.Round(v.Y * 2) / 2;
                        v.Z = (float)Math.Round(v.Z * 2) / 2;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the bitmap with the back colour and draws the scene into it.
        /// </summary>
        public void Draw(Bitmap bmp, Color back, bool unused)
        {
            float unit = RootObject.ScaleRate.X * Scale;
            // Each cubelet's depth is worked out once, not at every comparison of the sort.
            List<GLObject> order = RootObject.Objects.OrderBy(o => View(o.Center()).Z).ToList();
            Surfaces.Clear();
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen edge = new Pen(EdgeColor, Math.Max(1f, unit / 25)))
            {
                g.Clear(back);
                foreach (GLObject o in order)
                {
                    foreach (Surface s in o.Surfaces)
                    {
                        // Faces turned away or seen edge-on are skipped: an edge-on picture has no area.
                        if (View(s.Normal()).Z < 0.01f)
                        {
                            continue;
                        }
                        s.ScreenPoints = new PointF[4];
                        for (int i = 0; i < 4; i++)
                        {
                            Point3D v = View(s.Vertices[i]);
                            s.ScreenPoints[i] = new PointF(ViewWidth / 2f + v.X * unit, ViewHeight / 2f - v.Y * unit);
                        }
                        PointF[] p = s.ScreenPoints;
                        PointF[] outline = { p[0], p[1], p[3], p[2] };
                        if (s.Texture != null)
                        {
                            g.DrawImage(s.Texture, new PointF[] { p[0], p[1], p[2] });
                        }
                        else
                        {
                            using (Brush brush = new SolidBrush(s.Color))
                            {
                                g.FillPolygon(brush, outline);
                            }
                        }
                        g.DrawPolygon(edge, outline);
                        Surfaces.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// A scene point turned into view space: X right, Y up, Z toward the viewer.
        /// </summary>
        private Point3D View(Point3D p)
        {
            double x = p.X * Math.Cos(Turn) + p.Z * Math.Sin(Turn);
            double z = -p.X * Math.Sin(Turn) + p.Z * Math.Cos(Turn);
            double y = p.Y * Math.Cos(Tilt) - z * Math.Sin(Tilt);
            z = p.Y * Math.Sin(Tilt) + z * Math.Cos(Tilt);
            return new Point3D((float)x, (float)y, (float)z);
        }
    }

    /// <summary>
    /// Drawing helpers of a real renderer; the stand-in only keeps the view.
    /// </summary>
    public class glut
    {
        public glut(GL3D gl)
        {
        }
    }
}
