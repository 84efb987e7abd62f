/*
 * Maps the shared view model's right-to-left flag to a FlowDirection: true gives RightToLeft and
 * false gives LeftToRight. CreateBinding builds a binding on that flag that uses one converter
 * instance, created once in the static constructor. Converting back is not supported.
 */
using Boomerang.ViewModel;
using System;
using System.Windows;
using System.Windows.Data;


namespace Boomerang.Converters
{
    [ValueConversion(typeof(bool), typeof(FlowDirection))]
    public class FlowDirectionConverter : IValueConverter
    {
        private static FlowDirectionConverter _sharedConverter;

        static FlowDirectionConverter()
        {
            _sharedConverter = new FlowDirectionConverter();
        }

        public static Binding CreateBinding()
        {
            return new Binding("IsRightToLeft")
            {
                Source = CommonViewModel.Current,
                Converter = _sharedConverter
            };
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast assumes a boolean value, so a null or non-bool value throws here.
            return (bool)value ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
