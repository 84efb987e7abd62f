namespace Boomerang.UI
{
    /// <summary>
    /// ComboBoxSelectorCategoryView.xaml の相互作用ロジック
    /// </summary>
    public partial class ComboBoxSelectorCategoryView 
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public ComboBoxSelectorCategoryView()
        {
            // InitializeComponent loads the XAML layout and connects its named elements before
            // use.
            InitializeComponent();
        }
    }
}
