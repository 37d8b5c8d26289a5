using System.Windows;

namespace BelraRel
{
    /// <summary>
    /// Shows the HTML message of the licence service; the user closes it.
    /// </summary>
    public partial class ServerMessageBox : Window
    {
        public ServerMessageBox()
        {
            InitializeComponent();
        }
    }
}
