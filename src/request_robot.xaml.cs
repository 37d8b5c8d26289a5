using System.Windows;
using System.Windows.Controls;

namespace BelraRel
{
    /// <summary>
    /// Lógica de interacción para Request_Robot.xaml
    /// </summary>
    public partial class Request_Robot : Window
    {
        /// <summary>
        /// Stays 1, not known, if the window is closed without a button.
        /// </summary>
        public int robotType = 1;
        public Request_Robot()
        {
            InitializeComponent();
        }

        private void UR3(object sender, RoutedEventArgs e)
        {
            robotType = 3;
            Close();
        }

        private void UR5(object sender, RoutedEventArgs e)
        {
            robotType = 5;
            Close();
        }

        private void UR10(object sender, RoutedEventArgs e)
        {
            // The code does not follow the model number here: UR10 stores 0.
            robotType = 0;
            Close();
        }

        private void UR16(object sender, RoutedEventArgs e)
        {
            // UR16 stores 6, not 16.
            robotType = 6;
            Close();
        }

    }
}
