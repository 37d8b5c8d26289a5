using System.Windows;

namespace BelraRel
{
    /// <summary>
    /// The program's start: opens MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
