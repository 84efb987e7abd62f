namespace Boomerang.UI
{
    /// <summary>
    /// FreonWaterEvpOnCompView.xaml の相互作用ロジック
    /// </summary>
    public partial class FreonWaterEvpOnCompView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public FreonWaterEvpOnCompView()
        {
            // InitializeComponent loads the XAML layout and connects its named elements before
            // use.
            InitializeComponent();
        }
    }
}
