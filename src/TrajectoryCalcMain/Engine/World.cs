/*
 * Shared world settings; G starts at EarthG, negative so motion is pulled toward lower y.
 */
namespace TrajectoryCalcMain.Engine
{
    public static class World
    {
        #region General Constants
        public const double EarthG = -9.8;
        #endregion

        #region World
        /// <summary>
        /// Static and writable, so a change is seen by every reader.
        /// </summary>
        public static double G = EarthG;
        public static bool GridShow = false;
        #endregion

    }
}
