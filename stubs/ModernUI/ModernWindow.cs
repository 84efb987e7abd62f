// Stand-in for ModernUI's ModernWindow: the library is not served by any registry here, so this
// is a plain WPF window with the same name and xmlns, enough for the program's main window.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Windows.Controls")]

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>
    /// A window that draws its border with the accent resources the program replaces at run time.
    /// </summary>
    public class ModernWindow : Window
    {
        public ModernWindow()
        {
            SetResourceReference(BorderBrushProperty, "WindowBorder");
            BorderThickness = new Thickness(1);
        }
    }
}
