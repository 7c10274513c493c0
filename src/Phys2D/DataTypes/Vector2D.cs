/*
 * Holds a mutable two-dimensional vector of doubles. The instance methods change X and Y in place
 * and return nothing, while the static methods and operators build a new Vector2D and leave their
 * arguments unchanged. Magnitude, normalization and their string forms all derive from the dot
 * product of a vector with itself. Angles are measured from the positive X axis in radians, with
 * degree wrappers that convert before or after the radian math.
 */
using System;

namespace Phys2D.DataTypes
{
    public class Vector2D
    {
        /// <summary>
        /// Both components are publicly settable, so any holder of a reference can change the
        /// vector seen by every other holder.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }

        public Vector2D() { }
        public Vector2D(double x, double y) { this.SetXY(x, y); }

        public void SetXY(double x, double y)
        {
            X = x;
            Y = y;
        }

        public void Add(Vector2D v)
        {
            this.Add(v.X, v.Y);
        }
        public void Add(double x, double y)
        {
            X += x;
            Y += y;
        }

        public void Subtract(Vector2D v)
        {
            this.Subtract(v.X, v.Y);
        }
        public void Subtract(double x, double y)
        {
            X -= x;
            Y -= y;
        }

        public void Multiply(double scalar)
        {
            X *= scalar;
            Y *= scalar;
        }

        public void Divide(double scalar)
        {
            X /= scalar;
            Y /= scalar;
        }

        public double Magnitude()
        {
            // Takes the square root of the dot product with itself; for (3, 4) that is √25 = 5.
            return Math.Sqrt(DotProduct(this, this));
        }
        public string MagnitudeAsString()
        {
            // Shows the squared magnitude under an unevaluated root sign, so (3, 4) gives "√25"
            // rather than "5".
            return "√" + DotProduct(this, this).ToString();
        }

        public void Normalize()
        {
            // Scales this vector to length 1 in place; a zero vector divides 0 by 0 and ends with
            // NaN in both components.
            this.Divide(this.Magnitude());
        }

        public double Angle()
        {
            // Atan2 handles every quadrant and returns a value in (-π, π], so (0, 1) gives π/2 and
            // (-1, 0) gives π.
            return Math.Atan2(Y, X);
        }

        public double AngleInDegrees()
        {
            // Converts radians to degrees, so (0, 1) gives 90 and (0, -1) gives -90.
            return Angle() * (180 / Math.PI);
        }

        public void Rotate(double radians)
        {
            // The new X is kept in a local because the new Y still needs the old X; assigning X
            // first would rotate Y with a changed value. Positive angles turn counterclockwise, so
            // (1, 0) rotated by π/2 becomes about (0, 1).
            double rotatedX = X * Math.Cos(radians) - Y * Math.Sin(radians);
            Y = X * Math.Sin(radians) + Y * Math.Cos(radians);
            X = rotatedX;
        }
        public void RotateUsingDegrees(double degrees)
        {
            Rotate(degrees * Math.PI / 180);
        }

        /// <summary>
        /// Gives an independent copy, so the in-place methods can change it without affecting this
        /// vector.
        /// </summary>
        public Vector2D Clone()
        {
            return new Vector2D(X, Y);
        }

        /// <summary>
        /// Unlike the instance Add, this returns a fresh vector and leaves u and v as they were.
        /// </summary>
        public static Vector2D Add(Vector2D u, Vector2D v)
        {
            Vector2D result = new Vector2D();
            result.X = u.X + v.X;
            result.Y = u.Y + v.Y;
            return result;
        }

        public static Vector2D Subtract(Vector2D u, Vector2D v)
        {
            Vector2D result = new Vector2D();
            result.X = u.X - v.X;
            result.Y = u.Y - v.Y;
            return result;
        }

        public static Vector2D Multiply(Vector2D v, double scalar)
        {
            Vector2D result = new Vector2D();
            result.X = v.X * scalar;
            result.Y = v.Y * scalar;
            return result;
        }

        public static Vector2D Divide(Vector2D v, double scalar)
        {
            Vector2D result = new Vector2D();
            result.X = v.X / scalar;
            result.Y = v.Y / scalar;
            return result;
        }

        public static double DotProduct(Vector2D u, Vector2D v)
        {
            double xProduct = u.X * v.X;
            double yProduct = u.Y * v.Y;
            return xProduct + yProduct;
        }

        public static double Magnitude(Vector2D v)
        {
            return Math.Sqrt(Vector2D.DotProduct(v, v));
        }

        public static string MagnitudeAsString(Vector2D v)
        {
            return "√" + DotProduct(v, v).ToString();
        }

        public static Vector2D Normalize(Vector2D v)
        {
            // A zero vector yields NaN components.
            double magnitude = Vector2D.Magnitude(v);
            return new Vector2D(v.X / magnitude, v.Y / magnitude);
        }

        public static string NormalizeToString(Vector2D v)
        {
            // The magnitude is rounded to two decimals for display. For example, (3, 4) gives
            // "<3/5, 4/5>", with the division left unevaluated.
            double magnitude = Math.Round(Vector2D.Magnitude(v), 2);
            return "<" + v.X.ToString() + "/" + magnitude.ToString() + ", "
                + v.Y.ToString() + "/" + magnitude.ToString() + ">";
        }

        public static Vector2D operator +(Vector2D u, Vector2D v) 
        { 
            return new Vector2D(u.X + v.X, u.Y + v.Y); 
        }

        /// <summary>
        /// Unary minus flips both components, so -(2, -3) is (-2, 3).
        /// </summary>
        public static Vector2D operator -(Vector2D u)
        {
            return new Vector2D(-u.X, -u.Y);
        }

        public static Vector2D operator -(Vector2D u, Vector2D v)
        {
            return new Vector2D(u.X - v.X, u.Y - v.Y);
        }

        /// <summary>
        /// The int and float overloads widen the scalar to double before multiplying, so each gives
        /// the same result as the double overload for the same value.
        /// </summary>
        public static Vector2D operator *(Vector2D a, int b)
        {
            return new Vector2D(a.X * b, a.Y * b);
        }

        public static Vector2D operator *(Vector2D a, float b)
        {
            return new Vector2D(a.X * b, a.Y * b);
        }

        public static Vector2D operator *(Vector2D a, double b)
        {
            return new Vector2D(a.X * b, a.Y * b);
        }

        public static Vector2D operator *(int scalar, Vector2D v)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }

        public static Vector2D operator *(float scalar, Vector2D v)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }

        public static Vector2D operator *(double scalar, Vector2D v)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }
    }
}
