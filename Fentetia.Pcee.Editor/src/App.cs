using System.Windows;
using Fentetia.Interop;

namespace Fentetia.Pcee.Editor
{
    /// <summary>The editor application: shows the main window over the device gateway.</summary>
    public class App : Application
    {
        /// <summary>Creates the view model over the device and shows the main window.</summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var viewModel = new FullEditorViewModel(new FentetiaGateway());
            viewModel.Initialize();

            // The first window shown becomes Application.MainWindow, which Program.ShowWindow uses.
            var mainWindow = new MainWindow();
            mainWindow.DataContext = viewModel;
            mainWindow.Show();
        }
    }
}
