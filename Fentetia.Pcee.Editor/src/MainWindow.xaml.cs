using System.Windows;

namespace Fentetia.Pcee.Editor
{
    /// <summary>The main window of the editor.</summary>
    public partial class MainWindow : Window
    {
        /// <summary>Initializes a new instance of the <see cref="MainWindow" /> class.</summary>
        public MainWindow()
        {
            this.InitializeComponent();
        }
    }
}
