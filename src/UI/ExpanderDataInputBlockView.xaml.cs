/*
 * Code-behind for an input block control whose constructor only loads its XAML-defined content
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;


namespace Boomerang.UI
{
    /// <summary>
    /// ExpanderDataInputBlockView.xaml の相互作用ロジック
    /// </summary>
    public partial class ExpanderDataInputBlockView : UserControl, IComponentConnector
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public ExpanderDataInputBlockView()
        {
            this.InitializeComponent();
        }
    }
}
