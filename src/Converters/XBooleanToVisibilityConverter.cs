/*
 * Boolean-to-Visibility converter built on BooleanConverter, which is given Visible and Collapsed
 * as its two values.
 */
using System.Windows;

namespace Boomerang.Converters
{
    public sealed class XBooleanToVisibilityConverter : BooleanConverter<Visibility>
    {
        public XBooleanToVisibilityConverter()
            : base(Visibility.Visible, Visibility.Collapsed)
        { }
    }
}
