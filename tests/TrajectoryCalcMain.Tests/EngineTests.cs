/*
 * xUnit checks on how GraphModel maps world points to pixels, how the grid step, the number step
 * and the axis layout set the scale and origin, and on the PlotView.IsInBounds and Units helpers.
 * WindowModel returns a fresh model for each test, so no test sees another's changes. The scale
 * checks are consistent with pixels per unit being the grid step divided by the number step: 40→4
 * and 50→5 match a number step of 10, and 50 with a step of 5 gives 10.
 */
using System;
using TrajEngine.DataTypes;
using TrajectoryCalcMain.Engine;
using Xunit;

namespace TrajectoryCalcMain.Tests
{
    public class EngineTests
    {
        // Set up as MainWindow does: grid step 40, both axes attached to the bottom-left corner.
        static GraphModel WindowModel()
        {
            var model = new GraphModel(800, 600, 40, 2, 2);
            model.SetAxisLayout(AxisLayoutX.BottomAttached, AxisLayoutY.LeftAttached);
            return model;
        }

        [Fact]
        public void WindowModelMapsWorldPointsToPixels()
        {
            var model = WindowModel();
            Assert.Equal(4, model.Get_Pixels_Per_Unit());

            // At 4 pixels per unit with the origin at (0,0), (10,5) maps to (40,20).
            var metres = model.TransformPoint(new Point2D(10, 5));
            Assert.Equal(40, metres.X, 9);
            Assert.Equal(20, metres.Y, 9);

            // Passing the foot factor divides each pixel coordinate by Units.Foot_to_Meter.
            var feet = model.TransformPoint(new Point2D(10, 5), Units.Foot_to_Meter);
            Assert.Equal(40 / Units.Foot_to_Meter, feet.X, 9);
            Assert.Equal(20 / Units.Foot_to_Meter, feet.Y, 9);
        }

        [Fact]
        public void ZoomAndGridNumbersSetPixelsPerUnitAndKeepTheLayout()
        {
            var model = WindowModel();
            model.SetGridStep(50);
            Assert.Equal(5, model.Get_Pixels_Per_Unit());
            model.Grid_Number_Step = 5;
            Assert.Equal(10, model.Get_Pixels_Per_Unit());
            // Resizing keeps the axis layout, both zeros and the grid step as they were set
            // before.
            model.SetSize(1000, 700);
            Assert.Equal(AxisLayoutX.BottomAttached, model.XLayout);
            Assert.Equal(AxisLayoutY.LeftAttached, model.YLayout);
            Assert.Equal(0, model.X_Zero);
            Assert.Equal(0, model.Y_Zero);
            Assert.Equal(50, model.GridStep);
        }

        [Theory]
        [InlineData(AxisLayoutX.Center, AxisLayoutY.Center, 400, 280)]
        [InlineData(AxisLayoutX.BottomAlign, AxisLayoutY.LeftAlign, 40, 40)]
        [InlineData(AxisLayoutX.BottomAttached, AxisLayoutY.LeftAttached, 0, 0)]
        public void AxisZerosFollowTheLayoutAndPlaceTheOrigin(AxisLayoutX xLayout, AxisLayoutY yLayout, int xZero, int yZero)
        {
            // A model built from size alone also maps 10 units to 40 pixels, as the expected
            // (10,5) offsets show.
            var model = new GraphModel(800, 600);
            model.SetAxisLayout(xLayout, yLayout);
            Assert.Equal(xZero, model.X_Zero);
            Assert.Equal(yZero, model.Y_Zero);

            var origin = model.TransformPoint(new Point2D(0, 0));
            var point = model.TransformPoint(new Point2D(10, 5));
            Assert.Equal((xZero, yZero), (origin.X, origin.Y));
            // The pixel y grows with world y (yZero+20 for y=5), so TransformPoint's y is measured
            // from the axis without flipping to screen direction.
            Assert.Equal((xZero + 40d, yZero + 20d), (point.X, point.Y));
        }

        [Theory]
        [InlineData(10, 20, true)]
        [InlineData(0, 0, true)]
        [InlineData(800, 600, true)]
        [InlineData(-1, 20, false)]
        [InlineData(10, -1, false)]
        [InlineData(801, 20, false)]
        [InlineData(10, 601, false)]
        public void IsInBoundsIsInclusive(double x, double y, bool inside)
        {
            // The third argument bounds y (600) and the fourth bounds x (800); both limits and
            // zero count as inside, and one past either side counts as outside.
            Assert.Equal(inside, PlotView.IsInBounds(x, y, 600, 800));
        }

        [Fact]
        public void DegreesAndRadiansConvertBothWays()
        {
            // A 45° input gives π/4; the comparison uses 12 places because of floating-point
            // rounding.
            Assert.Equal(Math.PI / 4, Units.Degrees_To_Radians(45), 12);
            Assert.Equal(180, Units.Radians_To_Degrees(Math.PI), 12);
        }
    }
}
