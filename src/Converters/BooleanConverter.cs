using System;
using System.Globalization;
using System.Windows.Data;

namespace Boomerang.Converters
{
    /// <summary>
    /// Maps true and false to two values of T, and those values back to true and false.
    /// </summary>
    public class BooleanConverter<T> : IValueConverter
    {
        private readonly T _trueValue;
        private readonly T _falseValue;

        public BooleanConverter(T trueValue, T falseValue)
        {
            _trueValue = trueValue;
            _falseValue = falseValue;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? _trueValue : _falseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is T && Equals((T)value, _trueValue);
        }
    }
}
