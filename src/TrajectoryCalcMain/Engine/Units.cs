/*
 * Holds multipliers that turn lengths and speeds into meters and meters per second, plus degree
 * and radian conversion for the radians that Math.Sin and Math.Cos expect.
 */
using System;


namespace TrajectoryCalcMain.Engine
{
    public static class Units
    {
        #region Length Conversions
        public const double Foot_to_Meter = 0.3047999902464;
        public const double Mile_to_Meter = 1609.34397989479;
        public const double Kilometer_to_Meter = 1000;
        #endregion

        #region Speed Conversions
        public const double FeetPerSec_to_MeterPerSec = 0.304800029199719;
        public const double MilesPerHour_to_MeterPerSec = 0.447040082216873;
        public const double KilometerPerHour_ToMeterSec = 0.277777777778;
        #endregion

        /// <summary>
        /// 180 degrees gives π; 45 gives about 0.785.
        /// </summary>
        public static double Degrees_To_Radians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double Radians_To_Degrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

       
    }
}
