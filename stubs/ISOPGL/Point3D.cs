// Stand-in for the maker's ISOPGL library, which cannot be had: Point3D and le_drawflags.
namespace ISOPGL
{
    /// <summary>
    /// A point or direction in 3D, compared by value.
    /// </summary>
    public class Point3D
    {
        public float X;
        public float Y;
        public float Z;

        public Point3D(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override bool Equals(object obj)
        {
            Point3D p = obj as Point3D;
            return p != null && p.X == X && p.Y == Y && p.Z == Z;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 31) ^ (Z.GetHashCode() * 961);
        }
    }

    /// <summary>
    /// Drawing quality; the stand-in draws the same either way.
    /// </summary>
    public enum le_drawflags
    {
        DRAWFLAGS_NORMAL,
        DRAWFLAGS_FAST,
    }
}
