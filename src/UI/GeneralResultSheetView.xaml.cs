namespace Boomerang.UI
{
    /// <summary>
    /// GeneralResultSheetView.xaml の相互作用ロジック
    /// </summary>
    public partial class GeneralResultSheetView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public GeneralResultSheetView()
        {
            // InitializeComponent loads the XAML layout; it must run before any element is used.
            InitializeComponent();
        }
    }
}
