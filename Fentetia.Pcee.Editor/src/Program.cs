using System;
using System.Windows;
using Fentetia.Pcee.Common;

namespace Fentetia.Pcee.Editor
{
    public static class Program
    {
        /// <summary>
        /// Every copy must use this exact name, or later launches will not find the first instance.
        /// </summary>
        private const string UniqueInstanceName = "Fentetia_{18F592EA-14FA-4B97-80D8-26E8E1139B31}";

        /// <summary>
        /// WPF requires the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            ProgramHelper.InitializeCultures();
            ProgramHelper.ForceRevertFromDemoMode();
            using (var instance = new SingleInstance(UniqueInstanceName, true))
                if (instance.IsFirstInstance)
                {
                    instance.ReceiveArgumentsCompleted += OnReceiveArgumentsCompleted;
                    var app = new App();
                    // Listening starts only once Startup fires, so Application.Current and its
                    // dispatcher already exist when arguments arrive from another launch.
                    app.Startup += delegate { instance.ListenForArguments(); };
                    app.Run();
                }
                else
                    instance.SendArgumentsToFirstInstance(args);
        }

        /// <summary>
        /// Event to respond to the completion of receiving arguments from a different process that was launched.
        /// </summary>
        private static void OnReceiveArgumentsCompleted(object sender, ReceiveArgumentsCompletedEventArgs e)
        {
            // This can be null when arguments arrive after the application has shut down; the
            // request is then dropped.
            var currentApplication = Application.Current;
            if (currentApplication != null)
            {
                // Give the request to the main UI thread without blocking
                currentApplication.Dispatcher.BeginInvoke(new Action(ShowWindow));
            }
        }

        /// <summary>
        /// Unminimize and bring to front the UI.
        /// </summary>
        private static void ShowWindow()
        {
            var mainWindow = Application.Current.MainWindow;

            // If currently in the minimized state
            mainWindow.WindowState = WindowState.Normal;

            // Bring to front
            mainWindow.Activate();
        }
    }
}
