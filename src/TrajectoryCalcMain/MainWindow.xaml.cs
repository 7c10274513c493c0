/*
 * Drives a projectile-motion window: typed angle, speed, height and gravity are parsed into one
 * setup trajectory, which can be plotted as lines and dots, sampled at a chosen time, or animated
 * by a timer. Input is converted to metres and metres per second on the way in, and divided back
 * by the same factors for display. Drawing goes through a graph model that maps world points to
 * canvas pixels and a view that paints the grid on a separate background canvas. Clearing the
 * foreground canvas removes every shape, so callers redraw the setup marker afterwards.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using TrajectoryCalcMain.Engine;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Shapes;
using TrajEngine.DataTypes;

namespace TrajectoryCalcMain
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// TrajectorySetup holds the live input values; MyBall is a clone of it taken at launch, so
        /// edits during a flight do not change the ball's path.
        /// </summary>
        Trajectory TrajectorySetup, MyBall;

        /// <summary>
        /// A single reused ellipse marks the launch point; it must be removed before being added
        /// again, because a WPF element cannot appear twice in a panel.
        /// </summary>
        Ellipse TrajectorySetupGraphic = new Ellipse();

        Ellipse MyBallGraphic = new Ellipse();

        public DispatcherTimer MyTimer;

        /// <summary>
        /// Elapsed simulated seconds since launch, not a step size; each tick recomputes the
        /// position from launch using this total.
        /// </summary>
        public double DeltaTime;

        bool TraceMotion;

        /// <summary>
        /// Timer period in milliseconds; it is read once, in the constructor, to set the timer
        /// interval.
        /// </summary>
        public double TimeInterval = 10;

        bool ShowGrid = true;

        /// <summary>
        /// Multipliers from the selected display unit to metres per second and metres; 1 means the
        /// SI unit is selected.
        /// </summary>
        double VelocityConversionFactor = 1;
        double DistanceConversionFactor = 1;

        readonly GraphModel MyGraphModel;

        readonly GraphView MyGraphView;

        /// <summary>
        /// Trajectories is kept index-aligned with the items of TrajectoriesComboBox: both are
        /// added to together and cleared together.
        /// </summary>
        readonly List<Trajectory> Trajectories = new List<Trajectory>(), Trajectories_SinglePoint = new List<Trajectory>();

        const int BallDiameter = 16;
        const int LineThickness = 1;
        const int DotDiameter = 8;

        /// <summary>
        /// Default time step in seconds between stored points when a trajectory is plotted as
        /// lines.
        /// </summary>
        const double DeltaTimeStep = 0.01;

        /// <summary>
        /// Converts TimeInterval from milliseconds to seconds: 10 / 1000 gives 0.01 s of simulated
        /// time per tick.
        /// </summary>
        public double DivideIntervalBy = 1000;

        public MainWindow()
        {
            InitializeComponent();
            // ActualWidth and ActualHeight are still 0 before layout, so MyCanvas_SizeChanged
            // later passes the real size to the model.
            MyGraphModel = new GraphModel(MyCanvas.ActualWidth, MyCanvas.ActualHeight, GraphModel.Default_Grid_Step,
                GraphModel.Default_X_Axis_Denominator, GraphModel.Default_Y_Axis_Denominator);
            MyGraphModel.SetAxisLayout(AxisLayoutX.BottomAttached, AxisLayoutY.LeftAttached);
            MyGraphView = new GraphView(MyGraphModel, MyCanvas, MyCanvasBackground);

            TrajectorySetup = new Trajectory(0, 0, new Point2D(0, 0), World.G);
            TrajectorySetup.Color = ColorTool.BLUE;
            TrajectorySetup.Diameter = BallDiameter;
            TrajectorySetupGraphic.Height = DotDiameter;
            TrajectorySetupGraphic.Width = DotDiameter;
            TrajectorySetupGraphic.Fill = new SolidColorBrush(ColorTool.BLUE);
            DrawTrajectorySetup();

            MyBall = new Trajectory();
            MyBallGraphic.Height = BallDiameter;
            MyBallGraphic.Width = BallDiameter;
            MyBallGraphic.Fill = new SolidColorBrush(ColorTool.BLACK);

            MyTimer = new DispatcherTimer();
            MyTimer.Tick += TimerTick;

            MyTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)TimeInterval);

            // Sets the default selection of the sample-time box.
            PlotDeltaTimeComboBox.SelectedIndex = 1;

            PixelsPerUnitTextBox.Text = MyGraphModel.Get_Pixels_Per_Unit().ToString();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MyGraphView.DrawBackground();

            VelocityUnitComboBox.SelectedIndex = 0;
            DistanceUnitComboBox.SelectedIndex = 0;
        }

        private void ResetCalc()
        {
            VelocityComboBox.Text = "0";
            AngleComboBox.Text = "0";
            HeightComboBox.Text = "0";
            ClearTrajectories();
            RedrawForeground();
        }

        private void AddTrajectory(TrajectoryStyle style, double dtStep = DeltaTimeStep)
        {
            // The centre is cloned, while AddPoint passes InitialCenter itself.
            Trajectory traj = new Trajectory(TrajectorySetup.InitialAngle, TrajectorySetup.InitialVelocity, TrajectorySetup.InitialCenter.Clone(), World.G);
            traj.Style = style;
            traj.CalculateAndAddPoints(dtStep);
            Trajectories.Add(traj);

            // The trajectory is added to the list before its combo item, because selecting the
            // item raises SelectionChanged, which indexes into Trajectories.
            TrajectoriesComboBox.Items.Add(string.Format("Trajectory {0}", TrajectoriesComboBox.Items.Count + 1));
            TrajectoriesComboBox.SelectedIndex = TrajectoriesComboBox.Items.Count - 1;
        }

        private void AddPoint(double time, System.Windows.Media.Color color, int diameter)
        {
            Trajectory traj = new Trajectory(TrajectorySetup.InitialAngle, TrajectorySetup.InitialVelocity, TrajectorySetup.InitialCenter, World.G);
            traj.Style = TrajectoryStyle.SinglePoint;
            traj.Color = color;
            traj.Diameter = diameter;
            Trajectories_SinglePoint.Add(traj);
            //we calculate a point and add it to the Trajectory traj
            Point2D p = traj.CalculatePoint(time);
            traj.Add(p);

        }


        private void Redraw()
        {
            RedrawBackground();
            RedrawForeground();
        }

        private void DrawForeground()
        {
            //draw foreground
            foreach (Trajectory traj in Trajectories)
            {
                DrawTrajectory(traj);
            }

            // Each stored sample point is drawn with the colour and diameter captured when it was
            // added.
            foreach (Trajectory traj in Trajectories_SinglePoint)
            {
                foreach (Point2D p in traj)
                {
                    DrawCircle(p, traj.Color, traj.Diameter);
                }
            }

            // The setup marker is drawn last, so it sits on top of the trajectories.
            DrawTrajectorySetup();
        }

        private void DrawTrajectorySetup()
        {
            MyCanvas.Children.Remove(TrajectorySetupGraphic);
            //position trajectory setup
            Point2D p = new Point2D(TrajectorySetup.InitialCenter.X, TrajectorySetup.InitialCenter.Y);
            DrawCircle(p, TrajectorySetupGraphic);

        }

        private void DrawTrajectory(Trajectory traj)
        {
            if (traj.Style == TrajectoryStyle.Line || traj.Style == TrajectoryStyle.LineAndDot)
            {
                SolidColorBrush brush = new SolidColorBrush(ColorTool.BLACK);
                // Lines join consecutive stored points; a trajectory with 0 or 1 points draws no
                // lines.
                for (int i = 0; i < traj.Count - 1; i++)
                {
                    DrawLine(traj[i].X, traj[i].Y, traj[i + 1].X,
                        traj[i + 1].Y, LineThickness, brush);
                }
            }

            if (traj.Style == TrajectoryStyle.Dot || traj.Style == TrajectoryStyle.LineAndDot)
            {
                //Draw dots on the trajectory
                //a dot is drawn for a delta time interval of 0.5s
                foreach (Point2D p in traj.CalculatePoints(0.5))
                {
                    DrawCircle(p, ColorTool.GREY, DotDiameter);
                }

            }

        }

        private void ClearForeground()
        {
            // Removes every shape, including the setup marker and the ball, not only plotted
            // trajectories.
            MyCanvas.Children.Clear();
        }

        private void ClearTrajectoriesAndForeground()
        {
            ClearTrajectories();
            ClearForeground();

            DrawTrajectorySetup();
        }

        private void ClearTrajectories()
        {
            Trajectories.Clear();
            TrajectoriesComboBox.Items.Clear();

            Trajectories_SinglePoint.Clear();
        }

        private void RedrawForeground()
        {
            ClearForeground();
            DrawForeground();
        }

        private void DrawBackground()
        {
            MyGraphView.DrawBackground();
        }

        private void RedrawBackground()
        {
            // With the grid hidden, the background is left empty rather than repainted.
            if (!ShowGrid) return;
            ClearBackground();
            DrawBackground();
        }

        private void ClearBackground()
        {
            MyCanvasBackground.Children.Clear();
        }

        private void ZoomIn()
        {
            //enables zoom out button after zooming in once
            //zoom in is disabled at 160 px between grid lines
            if (MyGraphModel.GridStep < 160)
            {
                ZoomInButton.IsEnabled = true;
                ZoomOutButton.IsEnabled = true;
                MyGraphModel.SetGridStep(MyGraphModel.GridStep + 10);
            }

            // Checked after the change, so the button turns off on the very call that reaches the
            // limit.
            if (MyGraphModel.GridStep >= 160)
                ZoomInButton.IsEnabled = false;

            Redraw();
            PixelsPerUnitTextBox.Text = MyGraphModel.Get_Pixels_Per_Unit().ToString();
        }

        private void ZoomOut()
        {
            //enables zoom in button after zooming out once
            //zoom out is disabled at 20 px between grid lines
            if (MyGraphModel.GridStep > 20)
            {
                ZoomOutButton.IsEnabled = true;
                ZoomInButton.IsEnabled = true;
                MyGraphModel.SetGridStep(MyGraphModel.GridStep - 10);
            }
            if (MyGraphModel.GridStep <= 20) ZoomOutButton.IsEnabled = false;

            // Both layers are redrawn because the pixel positions of every point depend on the
            // grid step.
            Redraw();
            PixelsPerUnitTextBox.Text = MyGraphModel.Get_Pixels_Per_Unit().ToString();
        }

        private void DrawCircle(Point2D p, Ellipse graphic)
        {
            // The world point is scaled by the distance factor and mapped to canvas pixels by the
            // graph model.
            Point2D newP = MyGraphModel.TransformPoint(p, DistanceConversionFactor);
            // Points the view reports as out of bounds are skipped, so a graphic removed by the
            // caller stays off the canvas.
            if (!PlotView.IsInBounds(newP.X, newP.Y, MyCanvas.ActualHeight, MyCanvas.ActualWidth)) return;
            // Canvas.SetLeft and SetTop place the top-left corner, so half the size is subtracted
            // to centre the circle on the point.
            Canvas.SetLeft(graphic, newP.X - graphic.Width / 2);
            Canvas.SetTop(graphic, newP.Y - graphic.Height / 2);
            MyCanvas.Children.Add(graphic);
        }

        private void DrawCircle(Point2D p, System.Windows.Media.Color color, int diameter)
        {
            // A fresh ellipse on each call, so every dot stays on the canvas until the foreground
            // is cleared.
            Ellipse graphic = new Ellipse
            {
                Height = diameter,
                Width = diameter,
                Fill = new SolidColorBrush(color)
            };

            DrawCircle(p, graphic);

        }

        private void DrawCircleForAnimation(Point2D p)
        {
            // Reusing one ellipse means only the current ball position is shown, instead of a
            // trail.
            MyCanvas.Children.Remove(MyBallGraphic);
            DrawCircle(p, MyBallGraphic);
        }

        private void DrawLine(double x1, double y1, double x2, double y2, int line_thickness, SolidColorBrush brush)
        {
            System.Drawing.Point p1 = TransformPoint(x1, y1);
            System.Drawing.Point p2 = TransformPoint(x2, y2);

            //don't draw off canvas
            if (p1.X >= MyCanvas.ActualWidth || p1.Y >= MyCanvas.ActualHeight || p1.X < 0 || p1.Y < 0) return;
            if (p2.X >= MyCanvas.ActualWidth || p2.Y >= MyCanvas.ActualHeight || p2.X < 0 || p2.Y < 0) return;
            Line line = new Line
            {
                Stroke = brush,
                StrokeThickness = line_thickness,
                X1 = p1.X,
                Y1 = p1.Y,
                X2 = p2.X,
                Y2 = p2.Y
            };
            MyCanvas.Children.Add(line);

        }

        private System.Drawing.Point TransformPoint(double x, double y)
        {
            // The explicit cast gives integer pixel coordinates for the line ends.
            return (System.Drawing.Point)MyGraphModel.TransformPoint(new Point2D(x, y), DistanceConversionFactor);
        }

        //Animation and Physics Calcs
        private void TimerTick(object sender, EventArgs e)
        {
            // With the defaults, each tick adds 0.01 s, so after three ticks DeltaTime is 0.03.
            DeltaTime = DeltaTime + TimeInterval / DivideIntervalBy;

            Point2D p = GetNewPoint(MyBall, DeltaTime);

            //stop the timer if the ball hits the ground
            if (p.Y < 0) { MyTimer.Stop(); return; }

            // Tracing adds a new circle on every tick, leaving a trail; otherwise the one ball
            // graphic is moved.
            if (TraceMotion)
            {
                DrawCircle(p, ColorTool.BLACK, BallDiameter);
            }
            else DrawCircleForAnimation(p);
        }

        private Point2D GetNewPoint(Trajectory ball, double dt)
        {

            double x = Trajectory.TrajectoryPosition_X(ball.InitialCenter.X, ball.InitialVelocityAxis.X, dt);
            // World.G is read on every tick, so editing gravity during a flight bends the
            // remaining path.
            double y = Trajectory.TrajectoryPosition_Y(ball.InitialCenter.Y, ball.InitialVelocityAxis.Y, dt, World.G);

            //return the new point
            return new Point2D(x, y);
        }

        private void ResetLaunch()
        {
            MyTimer.Stop();
            DeltaTime = 0;
            // Inputs are re-read before cloning, so the launched ball uses the current text even
            // if an earlier parse was skipped.
            SetAll();
            MyBall = TrajectorySetup.Clone();

            DrawTrajectorySetup();
            MyCanvas.Children.Remove(MyBallGraphic);
        }

        private void SetAll()
        {
            // Each setter swallows its own parse errors, so one invalid field keeps its previous
            // value without blocking the others.
            SetAngle();
            SetVelocity();
            SetHeight();
            SetGravity();
        }

        private void SetAngle()
        {
            //Initial Angle
            try
            {
                // Text is taken as degrees and stored as radians. Partial input such as an empty
                // string or "-" fails to parse, and the previous angle is kept.
                double angle_deg = double.Parse(AngleComboBox.Text);
                double angle_rads = Units.Degrees_To_Radians(angle_deg);
                TrajectorySetup.InitialAngle = angle_rads;
                // The velocity components depend on both angle and speed, so they are recomputed
                // after either one changes.
                TrajectorySetup.CalculateInitialVelocityOnAxis();
            }
            catch (Exception) { }

        }

        private void SetVelocity()
        {
            //Initial Velocity
            try
            {
                string sInitialVelocity = VelocityComboBox.Text;

                // The typed speed is multiplied into metres per second; with fps selected, 10
                // becomes 10 × Units.FeetPerSec_to_MeterPerSec.
                TrajectorySetup.InitialVelocity = double.Parse(sInitialVelocity) * VelocityConversionFactor;
                TrajectorySetup.CalculateInitialVelocityOnAxis();
            }
            catch (Exception) { }
        }

        private void SetHeight()
        {
            //Initial Height
            try
            {
                string sInitialY = HeightComboBox.Text;
                // The value is converted to metres.
                TrajectorySetup.InitialCenter.Y = double.Parse(sInitialY) * DistanceConversionFactor;
                // The marker is redrawn after the height changes.
                DrawTrajectorySetup();
            }
            catch (Exception) { }
        }

        private void SetGravity()
        {
            try
            {
                // The typed gravity is stored as negative (downward), as World.G expects, so 9.8
                // and -9.8 mean the same. No unit conversion is applied.
                World.G = -Math.Abs(Double.Parse(GravityTextBox.Text));
            }
            catch (Exception) { }
        }

        private void DisplayTrajectoryProperties(Trajectory traj)
        {
            // Stored SI values are divided by the same factors used on input, so labels show the
            // selected units.
            VelocityNumberLabel.Content = Math.Round(traj.InitialVelocity * (1 / VelocityConversionFactor), 2);
            // Radians are shown as degrees, for example 0.7854 as 45.
            AngleNumberLabel.Content = Math.Round(traj.InitialAngle * 180 / Math.PI, 2);
            InitialHeightNumberLabel.Content = Math.Round(traj.InitialCenter.Y * (1 / DistanceConversionFactor), 2);

            double t = traj.FlightTime();
            double range = traj.Range();
            double maxHeight = traj.MaxHeight();

            // Flight time is in seconds in every unit system, so it is not converted.
            FlightTimeNumberLabel.Content = Math.Round(t, 2);
            RangeNumberLabel.Content = Math.Round(range * (1 / DistanceConversionFactor), 2);
            MaxHeightNumberLabel.Content = Math.Round(maxHeight * (1 / DistanceConversionFactor), 2);

        }

        //Events
        private void LaunchButton_Click(object sender, RoutedEventArgs e)
        {
            ResetLaunch();
            MyTimer.Start();
        }

        private void PlotButton_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 plots lines and dots, 1 lines only, and 2 dots only.
            if (PlotComboBox.SelectedIndex == 0)
            {
                AddTrajectory(TrajectoryStyle.LineAndDot);
            }
            else if (PlotComboBox.SelectedIndex == 1)
            {
                AddTrajectory(TrajectoryStyle.Line);
            }
            else if (PlotComboBox.SelectedIndex == 2)
            {
                AddTrajectory(TrajectoryStyle.Dot);
            }
            // Only the newest trajectory is drawn, rather than redrawing the whole foreground.
            DrawTrajectory(Trajectories[Trajectories.Count - 1]);

        }

        private void PlotDeltaTimeButton_Click(object sender, RoutedEventArgs e)
        {
            // The clone only carries the colour and diameter for the sample point; its position is
            // computed by AddPoint from TrajectorySetup.
            Trajectory ball = TrajectorySetup.Clone();
            ball.Diameter = DotDiameter;
            ball.Color = ColorTool.ORANGE;
            string dtString = PlotDeltaTimeComboBox.Text;


            try
            {
                // Text that does not parse as a time adds nothing.
                double dt = double.Parse(dtString);
                // The newest single-point trajectory has one stored point, at index 0, so that
                // point is drawn.
                AddPoint(dt, ball.Color, ball.Diameter); DrawCircle(Trajectories_SinglePoint[Trajectories_SinglePoint.Count - 1][0], ball.Color, ball.Diameter);

            }
            catch { }
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            ResetLaunch();
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            ClearTrajectoriesAndForeground();
            // Inputs are re-read after clearing, and the marker is drawn again so it reflects
            // them.
            SetAll();
            DrawTrajectorySetup();

        }

        private void AngleComboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on each keystroke; intermediate text that does not parse is ignored.
            SetAngle();
        }

        private void VelocityComboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetVelocity();
        }

        private void HeightComboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetHeight();
        }

        private void GravityTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetGravity();
        }

        private void VelocityUnitComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // The factor and labels change only when the dropdown closes; at start-up the factor
            // is already 1, matching the default m/s selection.
            switch (VelocityUnitComboBox.SelectedIndex)
            {
                case 0: //m/s
                    VelocityConversionFactor = 1;
                    VelocityInputLabel.Content = "Velocity (m/s)";
                    VelocityLabel.Content = "Velocity (m/s)";
                    break;
                case 1: //fps
                    VelocityConversionFactor = Units.FeetPerSec_to_MeterPerSec;
                    VelocityInputLabel.Content = "Velocity (fps)";
                    VelocityLabel.Content = "Velocity (fps)";
                    break;
                case 2: //mph
                    VelocityConversionFactor = Units.MilesPerHour_to_MeterPerSec;
                    VelocityInputLabel.Content = "Velocity (mph)";
                    VelocityLabel.Content = "Velocity (mph)";
                    break;
                case 3: //km/h
                    VelocityConversionFactor = Units.KilometerPerHour_ToMeterSec;
                    VelocityInputLabel.Content = "Velocity (km/h)";
                    VelocityLabel.Content = "Velocity (km/h)";
                    break;

            }
        }

        private void VelocityUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing units clears the inputs and plots, because typed values would otherwise be
            // read in the new unit. Setting the texts to "0" raises the TextChanged handlers.
            ResetCalc();
        }

        private void DistanceUnitComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Feet selection makes heights, ranges and the canvas mapping use Units.Foot_to_Meter.
            switch (DistanceUnitComboBox.SelectedIndex)
            {
                case 0: //m
                    DistanceConversionFactor = 1;
                    InitialHeightInputLabel.Content = "Y (m)";
                    InitialHeightLabel.Content = "Y (m)";
                    RangeLabel.Content = "Range (m)";
                    MaxHeightLabel.Content = "Max Height (m)";
                    break;
                case 1: //feet
                    DistanceConversionFactor = Units.Foot_to_Meter;
                    InitialHeightInputLabel.Content = "Y (ft)";
                    InitialHeightLabel.Content = "Y (ft)";
                    RangeLabel.Content = "Range (ft)";
                    MaxHeightLabel.Content = "Max Height (ft)";
                    break;
            }
        }

        private void DistanceUnitComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ResetCalc();
        }

        private void GridStepComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // Text that is not an integer leaves the grid step unchanged.
            if (!int.TryParse(GridStepComboBox.Text, out int n)) return;

            MyGraphModel.Grid_Number_Step = n;
            Redraw();
            PixelsPerUnitTextBox.Text = MyGraphModel.Get_Pixels_Per_Unit().ToString();
        }

        private void ShowGridCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Hiding the grid clears the background now; RedrawBackground also honours the flag
            // later.
            ShowGrid = (sender as CheckBox).IsChecked.Value;
            if (ShowGrid) MyGraphView.DrawBackground();
            else ClearBackground();

        }

        private void TraceMotionCheckBox_Click(object sender, RoutedEventArgs e)
        {
            TraceMotion = (sender as CheckBox).IsChecked.Value;
        }

        private void MyCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The model is given the real canvas size, then both layers are redrawn, which clears
            // the foreground and redraws it.
            MyGraphModel.SetSize(MyCanvas.ActualWidth, MyCanvas.ActualHeight);
            Redraw();
        }

        private void MyCanvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Scrolling the wheel away from the user (positive delta) zooms in; any other delta
            // zooms out.
            if (e.Delta > 0)
                ZoomIn();
            else
                ZoomOut();
        }

        private void ZoomInButton_Click(object sender, RoutedEventArgs e)
        {
            ZoomIn();
        }

        private void ZoomOutButton_Click(object sender, RoutedEventArgs e)
        {
            ZoomOut();
        }

        private void TrajectoriesComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items raises SelectionChanged with index -1; the empty check returns
            // before the list is indexed.
            if (TrajectoriesComboBox.Items.Count == 0) return;
            DisplayTrajectoryProperties(Trajectories[TrajectoriesComboBox.SelectedIndex]);
        }
    }
}
