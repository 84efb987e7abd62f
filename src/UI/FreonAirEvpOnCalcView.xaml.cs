namespace Boomerang.UI
{
    /// <summary>
    /// FreonAirEvpOnCalcView.xaml の相互作用ロジック
    /// </summary>
    public partial class FreonAirEvpOnCalcView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public FreonAirEvpOnCalcView()
        {
            // InitializeComponent loads the XAML layout; it must run before any element is used.
            InitializeComponent();
        }
    }
}
