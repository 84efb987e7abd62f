namespace Boomerang.UI
{
    /// <summary>
    /// FreonAirEvpOnCompView.xaml の相互作用ロジック
    /// </summary>
    public partial class FreonAirEvpOnCompView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public FreonAirEvpOnCompView()
        {
            // InitializeComponent loads the XAML layout; it must run before any element is used.
            InitializeComponent();
        }
    }
}
