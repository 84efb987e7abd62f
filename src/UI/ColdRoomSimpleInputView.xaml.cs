namespace Boomerang.UI
{
    /// <summary>
    /// ColdRoomSimpleInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColdRoomSimpleInputView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public ColdRoomSimpleInputView()
        {
            // InitializeComponent loads the XAML layout and connects its named elements before
            // use.
            InitializeComponent();
        }
    }
}
