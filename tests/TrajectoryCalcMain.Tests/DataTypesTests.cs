/*
 * xUnit checks on the vector and point value types: Vector2D arithmetic, magnitude and
 * normalized-string output, rotation and angle, and Point2D conversion to and from
 * System.Drawing.Point. Each test builds its own values and shares no state, so the tests can run
 * in any order.
 */
using System;
using Phys2D.DataTypes;
using TrajEngine.DataTypes;
using Xunit;

namespace TrajectoryCalcMain.Tests
{
    public class DataTypesTests
    {
        [Fact]
        public void InstanceMethodsChangeTheVectorButStaticOnesDoNot()
        {
            var u = new Vector2D(1, 2);
            var v = new Vector2D(3, 4);

            // The static Add and the * and - operators return new vectors; the next lines confirm
            // that u and v keep their original components.
            var sum = Vector2D.Add(u, v);
            var product = u * 2;
            var difference = u - v;
            Assert.Equal((4d, 6d), (sum.X, sum.Y));
            Assert.Equal((2d, 4d), (product.X, product.Y));
            Assert.Equal((-2d, -2d), (difference.X, difference.Y));
            Assert.Equal((1d, 2d), (u.X, u.Y));
            Assert.Equal((3d, 4d), (v.X, v.Y));

            // The instance methods change u in place, so order matters: (1,2)+(3,4)=(4,6), then ×2
            // gives (8,12), whereas multiplying first would give (5,8).
            u.Add(v);
            u.Multiply(2);
            Assert.Equal((8d, 12d), (u.X, u.Y));
        }

        [Fact]
        public void MagnitudeAndItsStrings()
        {
            var v = new Vector2D(3, 4);
            Assert.Equal(5, v.Magnitude());
            // The string keeps the sum of squares 3²+4²=25 under the root sign instead of the
            // evaluated 5.
            Assert.Equal("√25", v.MagnitudeAsString());
            // Each component is written as a fraction over the magnitude 5.
            Assert.Equal("<3/5, 4/5>", Vector2D.NormalizeToString(v));

            var unit = Vector2D.Normalize(new Vector2D(1, 1));
            // Normalizing (1,1) gives irrational components, so the magnitude is compared to 12
            // decimal places.
            Assert.Equal(1, unit.Magnitude(), 12);
        }

        [Fact]
        public void RotateAndAngleTurnCounterClockwiseFromTheXAxis()
        {
            var v = new Vector2D(1, 0);
            Assert.Equal(0, v.Angle());
            v.RotateUsingDegrees(90);
            // The trigonometric rotation leaves tiny floating-point residue, so these checks use
            // 12-place precision.
            Assert.Equal(0, v.X, 12);
            Assert.Equal(1, v.Y, 12);
            Assert.Equal(90, v.AngleInDegrees(), 12);
        }

        [Fact]
        public void Point2DConvertsToAndFromDrawingPoint()
        {
            Point2D p = new System.Drawing.Point(3, -4);
            Assert.Equal((3d, -4d), (p.X, p.Y));

            // The explicit cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2, not -3.
            var truncated = (System.Drawing.Point)new Point2D(2.7, -2.7);
            Assert.Equal(new System.Drawing.Point(2, -2), truncated);
        }
    }
}
