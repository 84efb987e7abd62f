/*
 * Translates display text for bindings. Strings that begin with "@" are treated as keys and looked
 * up in the current language definition, and all other strings pass through unchanged. A Message
 * has its message string translated; when it has parameters, the translated string is formatted
 * with them, and any string parameters are translated first. Any other value is returned as it is.
 */
using Boomerang.Common;
using Boomerang.ViewModel;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Boomerang.Converters
{
    public class LanguageConverter : IValueConverter
    {
        string TextTranslator(string text)
        {
            if (text == null)
            {
                return null;
            }
            // Only the empty string reaches this point, because null has already returned above,
            // and it is returned without a lookup.
            if (String.IsNullOrEmpty(text))
            {
                return "";
            }
            // Only a leading "@" triggers a lookup: for example, "@Title" goes to the language
            // definition, while "Title" is returned unchanged.
            if (text.StartsWith("@"))
            {
                return CommonViewModel.Current.LanguageDefn.GetTextValue(text);
            }

            return text;
        }


        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var text = value as string;
            if (text != null)
            {
                return TextTranslator(text);
            }
            // The message text is translated; with parameters, string parameters are translated
            // too.
            var message = value as Message;  
            if (message != null)
            {
                // Without parameters the text is not passed through String.Format, so any literal
                // braces in it stay as they are.
                if (message.Parameters == null || message.Parameters.Count() == 0)
                {
                    return TextTranslator(message.MessageString);
                }
                var paramValues = new List<object>();
                foreach (var _param in message.Parameters)
                {
                    var stringParam = _param as string;
                    if (stringParam != null)
                    {
                        paramValues.Add(TextTranslator(stringParam));
                    }
                    else
                    {
                        paramValues.Add(_param);
                    }
                }

                // More placeholders than parameters make String.Format throw.
                return String.Format(TextTranslator(message.MessageString), paramValues.ToArray());
            }
            return value;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
