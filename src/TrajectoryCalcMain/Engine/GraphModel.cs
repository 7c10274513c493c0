/*
 * Holds the pixel geometry of a grid-based graph: canvas size, grid spacing and where the axes
 * cross. Every setter funnels into UpdateProperties, which stores the inputs and then recomputes
 * the axis origin, the snapped midpoints and how many grid cells lie on each side of each axis.
 * Grid_Number_Step sets how many plotted units one cell stands for, and TransformPoint combines it
 * with the origin to turn plot coordinates into canvas pixels.
 */
using System;
using TrajEngine.DataTypes;
using TrajectoryCalcMain.Engine;

namespace TrajectoryCalcMain.Engine
{
    public enum AxisLayoutX : byte { Center, BottomAlign, BottomAttached };
    public enum AxisLayoutY : byte { Center, LeftAlign, LeftAttached };

    public class GraphModel
    {
        public double Width { get; private set; }
        public double Height { get; private set; }
        public int GridStep { get; private set; }

        /// <summary>
        /// Units represented by one grid cell; with the default 10 and a 40-pixel step, one unit
        /// spans 4 pixels.
        /// </summary>
        public int Grid_Number_Step { get; set; }

        public const int Default_Grid_Step = 40;
        public const int Default_X_Axis_Denominator = 2;
        public const int Default_Y_Axis_Denominator = 2;
        public const AxisLayoutX Default_X_Layout = AxisLayoutX.Center;
        public const AxisLayoutY Default_Y_Layout = AxisLayoutY.Center;
        public GraphModel(double width, double height, int gridStep = Default_Grid_Step,
            int x_Axis_Denominator = Default_X_Axis_Denominator, int y_Axis_Denominator = Default_Y_Axis_Denominator)
        {
            XLayout = Default_X_Layout;
            YLayout = Default_Y_Layout;
            GridStep = Default_Grid_Step;
            // Only Get_Pixels_Per_Unit reads this, so setting it before UpdateProperties affects
            // none of the derived values.
            Grid_Number_Step = 10;
            UpdateProperties(width, height, gridStep, x_Axis_Denominator, y_Axis_Denominator, XLayout, YLayout);
        }

        public int X_Axis_Denominator { get; private set; }
        public int Y_Axis_Denominator { get; private set; }
        public AxisLayoutX XLayout { get; private set; }
        public AxisLayoutY YLayout { get; private set; }
        public int X_Center { get; private set; }
        public int X_Zero { get; private set; }
        public double X_Max { get; private set; }
        public double X_Min { get; private set; }

        public int Y_Center { get; private set; }
        public int Y_Zero { get; private set; }
        public double Y_Max { get; private set; }
        public double Y_Min { get; private set; }

       
        public bool GridShow = true;
        public bool X_Axis_Show = true;
        public bool Y_Axis_Show = true;

        public bool X_Axis_Numbers_Show = true;
        public bool Y_Axis_Numbers_Show = true;


        public void SetSize(double width, double height)
        {
            UpdateProperties(width, height, GridStep, X_Axis_Denominator, Y_Axis_Denominator, XLayout, YLayout);
        }
        public void SetGridStep(int gridStep)
        {
            UpdateProperties(Width, Height, gridStep, X_Axis_Denominator, Y_Axis_Denominator, XLayout, YLayout);
        }

        public void SetAxisDenominators(int x_axis, int y_axis)
        {
            UpdateProperties(Width, Height, GridStep, x_axis, y_axis, XLayout, YLayout);
        }
        public void SetAxisLayout(AxisLayoutX xLayout, AxisLayoutY yLayout)
        {
            UpdateProperties(Width, Height, GridStep, X_Axis_Denominator, Y_Axis_Denominator, xLayout, yLayout);
        }


        /// <summary>
        /// All inputs are stored before anything is derived because every Get_ helper reads the
        /// properties rather than arguments; reversing the order would compute from the previous
        /// size and layout.
        /// </summary>
        public void UpdateProperties(double width, double height, int gridStep, int x_Axis_Denominator, int y_Axis_Denominator, AxisLayoutX xLayout, AxisLayoutY yLayout)
        {
            Width = width;
            Height = height;
            GridStep = gridStep;
            X_Axis_Denominator = x_Axis_Denominator;
            Y_Axis_Denominator = y_Axis_Denominator;
            XLayout = xLayout;
            YLayout = yLayout;

            X_Center = Get_Vertical_Center();
            X_Zero = Get_X_Zero();
            X_Max = Get_X_Max();
            X_Min = Get_X_Min();

            Y_Center = Get_Horizontal_Center();
            Y_Zero = Get_Y_Zero();
            Y_Max = Get_Y_Max();
            Y_Min = Get_Y_Min();
        }

        /// <summary>
        /// Width in whole grid cells, halved and snapped down to a grid line: width 810 and step 40
        /// give 20.25, then 10.125, floor 10, so 400 pixels.
        /// </summary>
        private int Get_Horizontal_Center()
        {
            return (int)(Math.Floor((Width / GridStep) / 2d)) * GridStep;
        }

        private int Get_Vertical_Center()
        {
            return (int)(Math.Floor((Height / GridStep) / 2d)) * GridStep;
        }


        /// <summary>
        /// Canvas x of the vertical axis, chosen by YLayout: the snapped middle, one grid step in,
        /// or the left edge.
        /// </summary>
        private int Get_X_Zero()
        {
            if (YLayout == AxisLayoutY.Center)
                return Get_Horizontal_Center();
            else if (YLayout == AxisLayoutY.LeftAlign)
                return 1 * GridStep;
            else if (YLayout == AxisLayoutY.LeftAttached)
                return 0;
            else
                return (int)(Math.Floor((Width / GridStep) / Y_Axis_Denominator)) * GridStep;
        }

        /// <summary>
        /// Counts cells left of the axis by repeated subtraction and negates them, equal to -X_Zero
        /// / GridStep: X_Zero 400, step 40 ends at integral 9 plus 40/40, so -10. GridStep must be
        /// positive or the loop never ends.
        /// </summary>
        private double Get_X_Min()
        {
            double width = Get_X_Zero();
            int integral = 0;
            while (width > GridStep)
            {
                width -= GridStep;
                integral++;
            }
            double remainder = width / GridStep;
            return 0 - (integral + remainder);
        }

        /// <summary>
        /// Same count for the space right of the axis: width 810 and X_Zero 400 leave 410, which is
        /// 10 cells plus 10/40, so 10.25.
        /// </summary>
        private double Get_X_Max()
        {
            double width = Width - Get_X_Zero();
            int integral = 0;
            while (width > GridStep)
            {
                width -= GridStep;
                integral++;
            }
            double remainder = width / GridStep;
            return integral + remainder;
        }

        private int Get_Y_Zero()
        {
            if (XLayout == AxisLayoutX.Center)
                return Get_Vertical_Center();
            else if (XLayout == AxisLayoutX.BottomAlign)
                return 1 * GridStep;
            else if (XLayout == AxisLayoutX.BottomAttached)
                return 0;
            else
                return (int)(Math.Floor((Height / GridStep) / X_Axis_Denominator)) * GridStep;
        }

        /// <summary>
        /// Y_Zero minus Height is zero or negative while the axis lies inside the canvas, so the
        /// loop is skipped: Y_Zero 280, height 600, step 40 give -8.
        /// </summary>
        private double Get_Y_Min()
        {
            double height = Get_Y_Zero() - Height;
            int integral = 0;
            while (height > GridStep)
            {
                height -= GridStep;
                integral++;
            }
            double remainder = height / GridStep;
            return integral + remainder;
        }

        /// <summary>
        /// Cells between canvas y 0 and the axis: Y_Zero 280 with step 40 gives integral 6 plus
        /// remainder 1, so 7.
        /// </summary>
        private double Get_Y_Max()
        {
            double height = Get_Y_Zero();
            int integral = 0;
            while (height > GridStep)
            {
                height -= GridStep;
                integral++;
            }
            double remainder = height / GridStep;
            return integral + remainder;
        }

        /// <summary>
        /// Pixels per plotted unit: 40-pixel cells labelled in steps of 10 give 4. A zero
        /// Grid_Number_Step yields infinity, not an exception, since both operands are doubles.
        /// </summary>
        public double Get_Pixels_Per_Unit()
        {
            double dividend = GridStep;
            double divisor = Grid_Number_Step;
            return dividend / divisor;
        }

        /// <summary>
        /// Scales by pixels per unit, divides by conversion_factor and offsets by the origin: with
        /// X_Zero 400, Y_Zero 280 and 4 pixels per unit, (25, 10) maps to (500, 320).
        /// </summary>
        public Point2D TransformPoint(Point2D p, double conversion_factor = 1)
        {
            var real_x = X_Zero + p.X * Get_Pixels_Per_Unit() * (1d / conversion_factor);
            var real_y = Y_Zero + p.Y * Get_Pixels_Per_Unit() * (1d / conversion_factor);
            return new Point2D(real_x, real_y);
        }

        /// <summary>
        /// Static, so these sizes are shared by every GraphModel.
        /// </summary>
        public static int PointSize = 2;
        public static int LineSize = 2;
        public static int BigPointSize = 8;
    }
}
