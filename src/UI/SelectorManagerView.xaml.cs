/*
 * Code-behind for the selector manager view that resets the scroll viewer's vertical bar whenever
 * the content control changes size.
 */
using System.Windows;
using System.Windows.Controls;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for SelectorManagerView.xaml
    /// </summary>
    public partial class SelectorManagerView : UserControl
    {
        public SelectorManagerView()
        {
            this.InitializeComponent();
        }

        private void ContentControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Setting Hidden and then Auto makes the scroll viewer lay out again, so the bar
            // matches the new content size.
            scrlvwr.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
            scrlvwr.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }
    }
}
