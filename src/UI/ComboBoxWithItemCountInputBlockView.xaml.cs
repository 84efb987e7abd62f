namespace Boomerang.UI
{
    /// <summary>
    /// ComboBoxWithItemCountInputBlockView.xaml の相互作用ロジック
    /// </summary>
    public partial class ComboBoxWithItemCountInputBlockView 
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public ComboBoxWithItemCountInputBlockView()
        {
            // InitializeComponent loads the XAML layout and connects its named elements before any
            // use.
            InitializeComponent();
        }
    }
}
