namespace Boomerang.UI
{
    /// <summary>
    /// EvaporatorInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class EvaporatorInputView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public EvaporatorInputView()
        {
            // InitializeComponent loads the XAML layout; it must run before any element is used.
            InitializeComponent();
        }
    }
}
