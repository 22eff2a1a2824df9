// Stand-in for the maker's ISOPGL library, which cannot be had: the scene's objects and surfaces.
using System.Collections.Generic;
using System.Drawing;

namespace ISOPGL
{
    /// <summary>
    /// An object of the scene: the root holds the others, a cubelet holds its surfaces.
    /// </summary>
    public class GLObject
    {
        public int Num;
        public Point3D ScaleRate = new Point3D(1, 1, 1);
        public List<GLObject> Objects = new List<GLObject>();
        public List<Surface> Surfaces = new List<Surface>();

        public GLObject(int num)
        {
            Num = num;
        }

        /// <summary>
        /// The middle of all the object's vertices.
        /// </summary>
        public Point3D Center()
        {
            Point3D c = new Point3D(0, 0, 0);
            int count = 0;
            foreach (Surface s in Surfaces)
            {
                foreach (Point3D v in s.Vertices)
                {
                    c.X += v.X;
                    c.Y += v.Y;
                    c.Z += v.Z;
                    count++;
                }
            }
            return count == 0 ? c : new Point3D(c.X / count, c.Y / count, c.Z / count);
        }
    }

    /// <summary>
    /// A square face: vertices upper-left, upper-right, lower-left, lower-right seen from outside.
    /// </summary>
    public class Surface
    {
        public GLObject ParentObject;
        public Point3D[] Vertices;
        public Bitmap Texture;
        public Color Color;

        /// <summary>
        /// Where the last Draw put the vertices on the view.
        /// </summary>
        public PointF[] ScreenPoints;

        public Surface(GLObject parent, Point3D[] vertices)
        {
            ParentObject = parent;
            Vertices = vertices;
        }

        /// <summary>
        /// The outward normal, right edge crossed with up edge.
        /// </summary>
        public Point3D Normal()
        {
            Point3D[] v = Vertices;
            float rx = v[1].X - v[0].X, ry = v[1].Y - v[0].Y, rz = v[1].Z - v[0].Z;
            float ux = v[0].X - v[2].X, uy = v[0].Y - v[2].Y, uz = v[0].Z - v[2].Z;
            return new Point3D(ry * uz - rz * uy, rz * ux - rx * uz, rx * uy - ry * ux);
        }
    }

    /// <summary>
    /// The surfaces of the last Draw, far to near.
    /// </summary>
    public class SurfaceList : List<Surface>
    {
        /// <summary>
        /// The nearest surface drawn at this pixel, or null off the scene.
        /// </summary>
        public Surface GetFace(int x, int y)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (Contains(this[i].ScreenPoints, x, y))
                {
                    return this[i];
                }
            }
            return null;
        }

        private static bool Contains(PointF[] p, float x, float y)
        {
            // Corners in order round the quad: upper-left, upper-right, lower-right, lower-left.
            PointF[] q = { p[0], p[1], p[3], p[2] };
            bool neg = false, pos = false;
            for (int i = 0; i < 4; i++)
            {
                PointF a = q[i], b = q[(i + 1) % 4];
                float cross = (b.X - a.X) * (y - a.Y) - (b.Y - a.Y) * (x - a.X);
                neg |= cross < 0;
                pos |= cross > 0;
            }
            return !(neg && pos);
        }
    }

    /// <summary>
    /// Light settings that only a real renderer uses.
    /// </summary>
    public class GLLight
    {
        public bool IsFixedPosition;
    }
}
