/*
 * Starts the application: registers a dialog for any unhandled exception's message, keeps a splash
 * image up while the main window, its view model and repository data are prepared, then shows the
 * window.
 */
using Boomerang.Common;
using Boomerang.UI;
using Boomerang.ViewModel;
using System;
using System.Windows;

namespace Boomerang
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void initialiseApp(object sender, StartupEventArgs e)
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            var splashScreen = new SplashScreen("\\files\\splash_screen.png");
            // Neither auto-closing nor topmost, so the splash stays until the explicit Close after
            // the window appears.
            splashScreen.Show(false, false);

            MainWindow window = new MainWindow();
            window.DataContext = new MainWindowViewModel();

            DeviceRepository.LoadMainData();

            window.Show();

            splashScreen.Close(TimeSpan.Zero);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show((e.ExceptionObject as Exception).Message, "Uncaught Thread Exception", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
