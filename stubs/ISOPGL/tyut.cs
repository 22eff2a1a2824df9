// Stand-in for the maker's ISOPGL library, which cannot be had: tyut, the cube model. Its logic
// is real: it builds the cube, turns its layers and tells where each cubelet and face is.
using System;
using System.Drawing;

namespace ISOPGL
{
    /// <summary>
    /// Builds an n×n×n cube of cubelets in a GL3D scene and turns its layers.
    /// </summary>
    public class tyut
    {
        /// <summary>
        /// Colour of the faces inside the cube; not pure black, which the view makes transparent.
        /// </summary>
        private static readonly Color BodyColor = Color.FromArgb(40, 40, 40);

        // Per face, in grid axes: outward normal, then right and up seen from outside.
        // Faces: 0 = +Z, 1 = +X, 2 = -Z, 3 = -X, 4 = +Y, 5 = -Y.
        private static readonly int[,] Normals = { { 0, 0, 1 }, { 1, 0, 0 }, { 0, 0, -1 }, { -1, 0, 0 }, { 0, 1, 0 }, { 0, -1, 0 } };
        private static readonly int[,] Rights = { { 1, 0, 0 }, { 0, 0, -1 }, { -1, 0, 0 }, { 0, 0, 1 }, { 1, 0, 0 }, { 1, 0, 0 } };
        private static readonly int[,] Ups = { { 0, 1, 0 }, { 0, 1, 0 }, { 0, 1, 0 }, { 0, 1, 0 }, { 0, 0, -1 }, { 0, 0, 1 } };

        // A surface's vertices along right and up: upper-left, upper-right, lower-left, lower-right.
        private static readonly float[] Corners = { -0.5f, 0.5f, -0.5f, 0.5f };
        private static readonly float[] Rises = { 0.5f, 0.5f, -0.5f, -0.5f };

        private GL3D Gl;
        private int Size;

        public tyut(GL3D gl, string folder)
        {
            Gl = gl;
        }

        /// <summary>
        /// Replaces the scene with n³ unit cubelets numbered 0..n³-1, centred on the origin.
        /// faces holds six equal tiles side by side, tile f for face f.
        /// </summary>
        public void SolidRubiksCube(int n, Bitmap faces, bool imageEachFace, bool isNumber)
        {
            Size = n;
            float half = (n - 1) / 2f;
            int tileWidth = faces.Width / 6;
            Bitmap[] tiles = new Bitmap[6];
            for (int f = 0; f < 6; f++)
            {
                tiles[f] = Crop(faces, new Rectangle(f * tileWidth, 0, tileWidth, faces.Height));
            }
            Gl.RootObject.Objects.Clear();
            for (int num = 0; num < n * n * n; num++)
            {
                int[] index = { num % n, num / n % n, num / (n * n) };
                GLObject cubelet = new GLObject(num);
                for (int f = 0; f < 6; f++)
                {
                    float[] c = new float[3];
                    Point3D[] vertices = new Point3D[4];
                    for (int i = 0; i < 4; i++)
                    {
                        for (int a = 0; a < 3; a++)
                        {
                            c[a] = index[a] - half + 0.5f * Normals[f, a] + Corners[i] * Rights[f, a] + Rises[i] * Ups[f, a];
                        }
                        vertices[i] = new Point3D(c[0], c[1], c[2]);
                    }
                    Surface s = new Surface(cubelet, vertices);
                    int axis = Axis(f);
                    if (index[axis] != (Normals[f, axis] > 0 ? n - 1 : 0))
                    {
                        s.Color = BodyColor;
                    }
                    else
                    {
                        float col = half, row = half;
                        for (int a = 0; a < 3; a++)
                        {
                            col += (index[a] - half) * Rights[f, a];
                            row -= (index[a] - half) * Ups[f, a];
                        }
                        s.Texture = Sticker(tiles[f], n, (int)Math.Round(col), (int)Math.Round(row), imageEachFace, isNumber);
                    }
                    cubelet.Surfaces.Add(s);
                }
                Gl.RootObject.Objects.Add(cubelet);
            }
        }

        public void RotateX(int layer, float angle, bool reverse)
        {
            Rotate(0, layer, angle);
        }

        public void RotateY(int layer, float angle, bool reverse)
        {
            Rotate(1, layer, angle);
        }

        public void RotateZ(int layer, float angle, bool reverse)
        {
            Rotate(2, layer, angle);
        }

        /// <summary>
        /// The current grid index of a cubelet, or (-1, -1, -1) when there is none.
        /// </summary>
        public Point3D GetPoint(int num)
        {
            foreach (GLObject o in Gl.RootObject.Objects)
            {
                if (o.Num == num)
                {
                    Point3D c = o.Center();
                    return new Point3D(Index(c.X), Index(c.Y), Index(c.Z));
                }
            }
            return new Point3D(-1, -1, -1);
        }

        /// <summary>
        /// The outer face of the cube that the surface lies on now, or -1 inside the cube.
        /// </summary>
        public int GetFaceNum(Surface s, Point3D p)
        {
            Point3D nv = s.Normal();
            float[] normal = { nv.X, nv.Y, nv.Z };
            float[] point = { p.X, p.Y, p.Z };
            for (int f = 0; f < 6; f++)
            {
                int axis = Axis(f);
                if (normal[axis] * Normals[f, axis] > 0.5f)
                {
                    return point[axis] == (Normals[f, axis] > 0 ? Size - 1 : 0) ? f : -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// Turns the cubelets whose index on the axis is layer, counter-clockwise seen from its + end.
        /// </summary>
        private void Rotate(int axis, int layer, float angle)
        {
            double rad = angle * Math.PI / 180;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            foreach (GLObject o in Gl.RootObject.Objects)
            {
                Point3D c = o.Center();
                if (Index(axis == 0 ? c.X : axis == 1 ? c.Y : c.Z) != layer)
                {
                    continue;
                }
                foreach (Surface s in o.Surfaces)
                {
                    foreach (Point3D v in s.Vertices)
                    {
                        // The plane (i, j) turns: (Y, Z) about X, (Z, X) about Y, (X, Y) about Z.
                        float x = v.X, y = v.Y, z = v.Z;
                        switch (axis)
                        {
                            case 0:
                                v.Y = y * cos - z * sin;
                                v.Z = y * sin + z * cos;
                                break;
                            case 1:
                                v.Z = z * cos - x * sin;
                                v.X = z * sin + x * cos;
                                break;
                            default:
                                v.X = x * cos - y * sin;
                                v.Y = x * sin + y * cos;
                                break;
                        }
                    }
                }
            }
        }

        private int Index(float centred)
        {
            return (int)Math.Round(centred + (Size - 1) / 2f);
        }

        private static int Axis(int face)
        {
            return Normals[face, 0] != 0 ? 0 : Normals[face, 1] != 0 ? 1 : 2;
        }

        /// <summary>
        /// The picture of one sticker: its part of the tile, or the whole tile, with its number.
        /// </summary>
        private Bitmap Sticker(Bitmap tile, int n, int col, int row, bool imageEachFace, bool isNumber)
        {
            if (!imageEachFace && !isNumber)
            {
                return tile;
            }
            Bitmap bmp = imageEachFace
                ? Crop(tile, new Rectangle(col * tile.Width / n, row * tile.Height / n, tile.Width / n, tile.Height / n))
                : Crop(tile, new Rectangle(0, 0, tile.Width, tile.Height));
            if (isNumber)
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font font = new Font(Gl.Font.FontFamily, bmp.Height / 3f, GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(BodyColor))
                {
                    StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    g.DrawString((row * n + col + 1).ToString(), font, brush, new RectangleF(0, 0, bmp.Width, bmp.Height), centre);
                }
            }
            return bmp;
        }

        private static Bitmap Crop(Bitmap src, Rectangle part)
        {
            Bitmap bmp = new Bitmap(part.Width, part.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(src, new Rectangle(0, 0, part.Width, part.Height), part, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
