/*
 * Code-behind for the radio-button list input block view; it only loads the content defined in the
 * view's XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for RadioListBoxInputBlockView.xaml
    /// </summary>
    public partial class RadioListBoxInputBlockView : UserControl
    {
        public RadioListBoxInputBlockView()
        {
            this.InitializeComponent();
        }
    }
}
