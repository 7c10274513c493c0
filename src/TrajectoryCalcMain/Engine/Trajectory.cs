/*
 * Models a projectile launched from a point at a given speed and angle in radians under constant
 * acceleration G, and stores sampled positions as a list of points. Launch speed is split into x
 * and y components once, and every position, flight time and range is computed in closed form from
 * those components. G is added straight into vertical motion, so a downward pull needs a negative
 * value such as World.EarthG.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Phys2D.DataTypes;
using TrajEngine.DataTypes;

namespace TrajectoryCalcMain.Engine
{
    public enum TrajectoryStyle { LineAndDot, Line, Dot, SinglePoint }
    public class Trajectory : List<Point2D>
    {
        public TrajectoryStyle Style;

        public Color Color = ColorTool.BLACK;
        public int Diameter = 2;

        public double InitialAngle;
        public double InitialVelocity;
        public Point2D InitialCenter;
        /// <summary>
        /// After InitialAngle or InitialVelocity is changed directly,
        /// CalculateInitialVelocityOnAxis must rebuild this, since CalculatePoint reads only this
        /// vector.
        /// </summary>
        public Vector2D InitialVelocityAxis;
        public double G;

        public Trajectory()
        {

        }

        public Trajectory(double angle, double velocity, Point2D center, double g)
        {
            InitialAngle = angle;
            InitialVelocity = velocity;
            InitialCenter = center;
            G = g;
            var vx = VelocityAngle_To_Velocity_X(angle, velocity);
            var vy = VelocityAngle_To_Velocity_Y(angle, velocity);
            InitialVelocityAxis = new Vector2D(vx, vy);

        }

        public void CalculateInitialVelocityOnAxis()
        {
            var vx = VelocityAngle_To_Velocity_X(InitialAngle, InitialVelocity);
            var vy = VelocityAngle_To_Velocity_Y(InitialAngle, InitialVelocity);
            InitialVelocityAxis = new Vector2D(vx, vy);
        }

        public Point2D CalculatePoint(double dt)
        {
            double x = TrajectoryPosition_X(InitialCenter.X, InitialVelocityAxis.X, dt);
            double y = TrajectoryPosition_Y(InitialCenter.Y, InitialVelocityAxis.Y, dt, G);

            return new Point2D(x, y);
        }

        /// <summary>
        /// Samples every dtStep from the launch point into a new list, leaving this list untouched;
        /// it ends only at a sample with negative x or y, so dtStep must be positive and the path
        /// must come down.
        /// </summary>
        public List<Point2D> CalculatePoints(double dtStep)
        {
            List<Point2D> newTrajectory = new List<Point2D>();
            newTrajectory.Add(new Point2D(InitialCenter.X, InitialCenter.Y));
            double dt = 0;
            while (true)
            {
                dt += dtStep;

                var p = CalculatePoint(dt);
                if (p.Y < 0 || p.X < 0)
                    break;
                else
                    newTrajectory.Add(p);
            }
            return newTrajectory;
        }

        public void CalculateAndAddPoints(double dtStep)
        {
            // Appends to any points already present rather than replacing them.
            this.Add(new Point2D(InitialCenter.X, InitialCenter.Y));
            double dt = 0;
            while (true)
            {
                dt += dtStep;

                var p = CalculatePoint(dt);
                if (p.Y < 0 || p.X < 0)
                    break;
                else
                    this.Add(p);
            }
            // Adds the exact landing point, its y rounded to 4 decimals so floating error leaves
            // it at 0 rather than a tiny nonzero value.
            var finalp = CalculatePoint(this.FlightTime());
            finalp.Y = Math.Round(finalp.Y, 4); //round to the 4th decimal
            this.Add(finalp);
        }

        public static double TrajectoryPosition_X(double x_0, double V_0x, double t)
        {

            return x_0 + (V_0x * t);
        }

        public static double TrajectoryPosition_Y(double y_0, double V_0y, double t, double g)
        {
            // With g = -9.8, y_0 = 0 and V_0y = 10, at t = 1 this gives 10 - 4.9 = 5.1.
            return y_0 + (V_0y * t) + 0.5 * g *Math.Pow(t,2);
        }

        public static double FlightTime(double V_0, double angle, double g)
        {
            // Assumes a launch and landing at the same height. The sign of g is discarded, as in
            // MaxHeight.
            return 2 * V_0 * Math.Sin(angle) / Math.Abs(g);
        }

        public static double FlightTime(double Vy_0, double y_0, double y, double g)
        {
            // Later root of y_0 + Vy_0 t + g t²/2 = y: Vy_0 10, y_0 and y 0, g -9.8 give (-10 -
            // 10) / -9.8 ≈ 2.04 s. A negative value under the root gives NaN.
            return (-1*Vy_0 - Math.Sqrt(Math.Pow(Vy_0, 2) - 2 * g * (y_0 - y))) / (g);
        }

        public static double Range(double V_0, double angle, double g)
        {
            // Level-ground range; sin(2 angle) peaks at 45 degrees.
            return Math.Pow(V_0, 2) * Math.Sin(2 * angle) / Math.Abs(g);
        }

        public static double Range(double Vx_0, double flight_time)
        {
            return Vx_0 * flight_time;
        }

        public static double MaxHeight(double V_0, double angle, double g, double y = 0)
        {
            g = Math.Abs(g);
            return (Math.Pow(V_0, 2) * Math.Pow(Math.Sin(angle), 2) / (2 * g)) + y;
        }


        public double FlightTime()
        {
            // Solves for when y returns to 0, so launch height counts, unlike the level-ground
            // static overload.
            return FlightTime(InitialVelocityAxis.Y, InitialCenter.Y, 0, G);
        }

        public double Range()
        {
            var flight_time = FlightTime();
            return Range(InitialVelocityAxis.X, flight_time);
        }

        public double MaxHeight()
        {
            return MaxHeight(InitialVelocity, InitialAngle, G, InitialCenter.Y);
        }


        public static double VelocityAngle_To_Velocity_X(double angle, double velocity)
        {
            return velocity * Math.Cos(angle);
        }

        public static double VelocityAngle_To_Velocity_Y(double angle, double velocity)
        {
            return velocity * Math.Sin(angle);
        }

        public static double GetTime_Give_VerticalVelocity_And_MaxHeight(double initial_vertical_velocity, double max_height, double final_velocity = 0, double g = World.EarthG)
        {
            // Time for vertical speed to go from initial to final: 10 up with the default g gives
            // (0 - 10) / -9.8 ≈ 1.02 s.
            return (final_velocity - initial_vertical_velocity) / g;
        }

        /// <summary>
        /// Copies launch settings and drawing style but no points, so the clone starts empty.
        /// </summary>
        public Trajectory Clone()
        {
            var newTrajectory = new Trajectory(InitialAngle, InitialVelocity, InitialCenter, G);
            newTrajectory.Diameter = Diameter;
            newTrajectory.Color = Color;
            newTrajectory.Style = Style;
            return newTrajectory;
        }
    }
}
