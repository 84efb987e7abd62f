/*
 * Toggles the frame around a scrolling content area: each ScrollChanged event checks whether the
 * vertical scrollbar is shown and sets the border brush to dim gray or to transparent.
 */
using System.Windows;

namespace Boomerang.UI
{
    /// <summary>
    /// ColdRoomView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColdRoomView
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        public ColdRoomView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// スクロール変更時の枠線表示切替
        /// </summary>
        /// <remarks>
        /// 縦スクロールバーが表示されているときは枠線を表示し、
        /// それ以外のときは枠線を透明にする。
        /// </remarks>
        private void ScrollViewer_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            // The computed visibility reflects the state after layout, so the frame also flips
            // when content grows or shrinks, not only when the user scrolls.
            if(scrollContent.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                borderContent.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.DimGray);
            }
            else
            {
                borderContent.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            }
        }
    }
}
