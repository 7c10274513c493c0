using System.Windows;

namespace TrajectoryCalcMain
{
    public partial class App : Application
    {
    }
}
