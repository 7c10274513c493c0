/*
 * Holds a mutable point of doubles and converts to and from System.Drawing.Point, which uses
 * integers.
 */
namespace TrajEngine.DataTypes
{
    public class Point2D
    {
        public double X, Y;
        public Point2D()
        {
            X = 0;
            Y = 0;
        }

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Point2D Clone()
        {
            return new Point2D(X, Y);
        }

        public static implicit operator Point2D(System.Drawing.Point n)
        {
            return new Point2D(n.X, n.Y);
        }
        public static explicit operator System.Drawing.Point(Point2D n)
        {
            // Casting to int truncates toward zero, so (2.7, -1.9) becomes (2, -1); this loss is
            // why the conversion is explicit.
            return new System.Drawing.Point((int)n.X, (int)n.Y);

        }
    }
}
