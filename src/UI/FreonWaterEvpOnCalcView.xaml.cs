namespace Boomerang.UI
{
    /// <summary>
    /// FreonWaterEvpOnCalcView.xaml の相互作用ロジック
    /// </summary>
    public partial class FreonWaterEvpOnCalcView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public FreonWaterEvpOnCalcView()
        {
            // InitializeComponent loads the XAML layout and connects its named elements before
            // use.
            InitializeComponent();
        }
    }
}
