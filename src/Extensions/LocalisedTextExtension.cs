using Boomerang.Converters;
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Boomerang.Extensions
{
    /// <summary>
    /// Markup extension that shows the text of a language key, such as {ext:LocalisedText @home},
    /// and follows the language when it changes.
    /// </summary>
    public class LocalisedTextExtension : MarkupExtension
    {
        private Binding _textBinding;

        public LocalisedTextExtension(string key)
        {
            _textBinding = UITextLookupConverter.CreateBinding(key);
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _textBinding.ProvideValue(serviceProvider);
        }
    }
}
