/*
 * Tests whether a point lies inside a view, edges included; the height argument comes before the
 * width.
 */
using Phys2D.DataTypes;
using TrajEngine.DataTypes;


namespace TrajectoryCalcMain.Engine
{
    public static class PlotView
    {
        public static bool IsInBounds(double position_x, double position_y, double view_height, double view_width)
        {
            if (position_y < 0 || position_x < 0 || position_y > view_height || position_x > view_width)
                return false;
            return true;
        }
    }
}
