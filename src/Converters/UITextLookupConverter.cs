/*
 * Looks up UI text by key in the current language definition. CreateBinding binds to the shared
 * view model's LanguageDefn and passes the key as the converter parameter, so the converted text
 * follows that property. GetText does the same lookup once, for code that needs a plain string. A
 * missing definition or key gives an empty string, and converting back is not supported.
 */
using Boomerang.Model.Entities;
using Boomerang.ViewModel;
using System;
using System.Windows.Data;

namespace Boomerang.Converters
{
    [ValueConversion(typeof(UILanguageDefn), typeof(string))]
    public class UITextLookupConverter : IValueConverter
    {
        private static UITextLookupConverter _sharedConverter;

        static UITextLookupConverter()
        {
            _sharedConverter = new UITextLookupConverter();
        }

        public static Binding CreateBinding(string key)
        {
            return new Binding("LanguageDefn")
            {
                Source = CommonViewModel.Current,
                Converter = _sharedConverter,
                ConverterParameter = key
            };
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string key = parameter as string;
            UILanguageDefn languageDefn = value as UILanguageDefn;
            if (languageDefn == null || key == null)
            {
                return "";
            }

            return languageDefn.GetTextValue(key);
        }

        static internal string GetText(string key)
        {
            UILanguageDefn languageDefn = CommonViewModel.Current.LanguageDefn;
            // Unlike Convert, this method also returns an empty string for an empty key and skips
            // the lookup.
            if (languageDefn == null || String.IsNullOrEmpty(key))
            {
                return "";
            }
            return languageDefn.GetTextValue(key);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
