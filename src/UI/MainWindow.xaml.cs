/*
 * Runs the main window. On closing, it stores the window's restore bounds in the shared
 * MainWindowViewModel instance and then runs that instance's close command. Ctrl with a top-row
 * digit, minus or plus recolours the application by replacing the accent, border, header gradient,
 * selected-item and pressed-button entries in the application resource dictionary. Elements that
 * look these keys up dynamically pick up the new colour, and keys outside this set keep their old
 * value.
 */
using FirstFloor.ModernUI.Windows.Controls;

using System.Windows;
using Boomerang.ViewModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;


namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : ModernWindow
    {
        public MainWindow()
        {           
            InitializeComponent(); 
                     
        }


        /// <summary>
        /// RestoreBounds holds the window's normal size and position even while it is maximised or
        /// minimised, so the saved values stay usable after a restart. All four bounds are written
        /// before CloseCmd runs, so they are already set whenever the command reads them.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {                      
            MainWindowViewModel.Instance.RestoreBoundsWidth = this.RestoreBounds.Width;
            MainWindowViewModel.Instance.RestoreBoundsHeight = this.RestoreBounds.Height;
            MainWindowViewModel.Instance.RestoreBoundsLeft = this.RestoreBounds.Left;
            MainWindowViewModel.Instance.RestoreBoundsTop = this.RestoreBounds.Top;
            MainWindowViewModel.Instance.CloseCmd.Execute(null);           
        }

        /// <summary>
        /// Change highlight scheme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModernWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //obtain control state
            bool ctrlState = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            // This flag stays false for every key that is not in the table below, including the
            // matching keys pressed without Ctrl, so those presses change no resources.
            bool isColorReset = false;

            //default color
            Color mainColor = (Color)ColorConverter.ConvertFromString("#0050ef");
            // D0 to D9 are the main keyboard's digit row, not the numeric keypad, and Ctrl+0
            // selects the same colour as the starting value.
            if (ctrlState && e.Key == Key.D0)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#0050ef");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D1)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#a20025");            
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D2)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#1ba1e2");               
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D3)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#fa6800");               
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D4)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#76608a");              
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D5)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("Green");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D6)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("DarkCyan");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D7)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#d60882");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D8)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("DarkBlue");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.D9)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#d83135");                
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.OemMinus)
            {
                // OemMinus and OemPlus are the main keyboard's minus and plus/equals keys, giving
                // two more schemes beyond the ten digits.
                mainColor = (Color)ColorConverter.ConvertFromString("#022a4c");               
                isColorReset = true;
            }
            else if (ctrlState && e.Key == Key.OemPlus)
            {
                mainColor = (Color)ColorConverter.ConvertFromString("#003773");               
                isColorReset = true;
            }
            // Each colour key is written together with its matching brush key, so lookups by
            // colour and lookups by brush show the same colour.
            if (isColorReset)
            {
                Application.Current.Resources["AccentColor"] = mainColor;
                Application.Current.Resources["Accent"] = new SolidColorBrush(mainColor);
                Application.Current.Resources["AccentColor2"] = mainColor;
                // Accent2 and Accent3 use the same colour at 30% and 4% opacity, for lighter tints
                // of the accent.
                Application.Current.Resources["Accent2"] = new SolidColorBrush(mainColor) { Opacity = 0.3 };
                Application.Current.Resources["Accent3"] = new SolidColorBrush(mainColor) { Opacity = 0.04 };

                // highlights
                var brush = new LinearGradientBrush();
                // The gradient runs from top (0,0) to bottom (0,1). It is solid accent from 0 to
                // 0.3 of the height and then fades to transparent at the bottom, and the whole
                // brush is drawn at 30% opacity.
                brush.StartPoint = new System.Windows.Point(0, 0);
                brush.EndPoint = new System.Windows.Point(0, 1);
                brush.Opacity = 0.3;
                brush.GradientStops.Add(new GradientStop(mainColor, 0.0));
                brush.GradientStops.Add(new GradientStop(mainColor, 0.3));
                brush.GradientStops.Add(new GradientStop(Colors.Transparent, 1.0));
                Application.Current.Resources["WindowHeaderGradient"] = brush;

                Application.Current.Resources["WindowBorderActive"] = new SolidColorBrush(mainColor);
                // WindowBorder is the WindowBorderActive colour at half opacity.
                Application.Current.Resources["WindowBorder"] = new SolidColorBrush(mainColor) { Opacity = 0.5 };

                // selected item
                Application.Current.Resources["ItemBackgroundSelected"] = new SolidColorBrush(mainColor);

                // pressed button
                Application.Current.Resources["ButtonBackgroundPressed"] = new SolidColorBrush(mainColor);
                Application.Current.Resources["ButtonBorderPressed"] = new SolidColorBrush(mainColor);
            }
        }
    }
}
