/*
 * Two-way converter that lets a pair of toggle controls choose whether a cold room calculator uses
 * its advanced or its simple input. Convert stores the calculator taken from the bound value in a
 * field and reports whether the calculator's current input is the one named by the parameter.
 * ConvertBack reads that stored calculator, so it depends on Convert having run first on the same
 * instance.
 */
using Boomerang.ViewModel;

using System;
using System.Windows;
using System.Windows.Data;

namespace Boomerang.Converters
{
    public class ColdRoomInputConverter : IValueConverter
    {
        private ColdRoomViewModel coldRoomCalculator;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            coldRoomCalculator = (value as CalculatorInputViewModel)?.Calculator as ColdRoomViewModel;
            if (coldRoomCalculator == null)
            {
                return false;
            }

            CalculatorInputViewModel input = null;
            if (parameter.Equals("advanced_input"))
            {
                input = coldRoomCalculator.AdvancedInput;
            }
            if (parameter.Equals("simple_input"))
            {
                input = coldRoomCalculator.SimpleInput;
            }
            
            // With an unrecognised parameter, input stays null, so the result is true only when
            // the calculator has no input at all.
            return coldRoomCalculator.Input == input;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool result = (bool)value;

            // Unchecking leaves the input as it is: the other button's check switches it.
            if (result && parameter.Equals("advanced_input"))
            {
                return coldRoomCalculator.AdvancedInput;
            }
            if (result && parameter.Equals("simple_input"))
            {
                return coldRoomCalculator.SimpleInput;
            }
            return Binding.DoNothing;
        }
    }
}
