/*
 * Code-behind for the schematic result sheet view; its constructor only loads the content defined
 * in XAML.
 */
using System.Windows.Controls;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for SchematicResultSheetView.xaml
    /// </summary>
    public partial class SchematicResultSheetView : UserControl
    {
        public SchematicResultSheetView()
        {
            this.InitializeComponent();            
        }      
    }
}
