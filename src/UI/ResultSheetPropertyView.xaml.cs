/*
 * Code-behind for the result sheet property view; its constructor only loads the content defined
 * in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for ResultSheetPropertyView.xaml
    /// </summary>
    public partial class ResultSheetPropertyView : UserControl
    {
        public ResultSheetPropertyView()
        {
            this.InitializeComponent();
        }
    }
}
