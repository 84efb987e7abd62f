/*
 * Code-behind for the result sheet property group view; its constructor only loads the content
 * defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for ResultSheetPropertyGroupView.xaml
    /// </summary>
    public partial class ResultSheetPropertyGroupView : UserControl
    {
        public ResultSheetPropertyGroupView()
        {
            this.InitializeComponent();
        }
    }
}
