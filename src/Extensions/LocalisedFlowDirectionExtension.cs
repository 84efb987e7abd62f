/*
 * XAML markup extension that binds a target to the shared right-to-left flag through
 * FlowDirectionConverter. The binding is built in the constructor and ProvideValue returns its
 * result, so the target stays bound.
 */
using Boomerang.Converters;
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace Boomerang.Extensions
{
    public class LocalisedFlowDirectionExtension : MarkupExtension
    {
        private Binding _flowDirectionBinding;

        public LocalisedFlowDirectionExtension()
        {
            _flowDirectionBinding = FlowDirectionConverter.CreateBinding();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _flowDirectionBinding.ProvideValue(serviceProvider);
        }
    }
}
