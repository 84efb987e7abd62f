namespace Boomerang.UI
{
    /// <summary>
    /// ColdRoomResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColdRoomResultView
    {  
        /// <summary>
        /// 初期処理
        /// </summary>
        public ColdRoomResultView()
        {
            // InitializeComponent loads the XAML layout; it must run before any element is used.
            InitializeComponent();
        }
    }
}
