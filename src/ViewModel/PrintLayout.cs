using System.Windows;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Page layouts for the print previews, in WPF units (1/96 inch).
    /// </summary>
    public class PrintLayout
    {
        /// <summary>
        /// A4, 210 × 297 mm, with 1 cm margins and one column across the printable width.
        /// </summary>
        public static readonly PrintLayout A4Custom = new PrintLayout(new Size(793.7, 1122.5), new Thickness(37.8));

        public PrintLayout(Size size, Thickness margin)
        {
            Size = size;
            Margin = margin;
            ColumnWidth = size.Width - margin.Left - margin.Right;
        }

        public Size Size { get; private set; }

        public Thickness Margin { get; private set; }

        public double ColumnWidth { get; private set; }
    }
}
