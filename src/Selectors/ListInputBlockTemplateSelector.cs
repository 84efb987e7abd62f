/*
 * Picks a data template for a list input block by its visual type, looking the template up by
 * resource key from the container element. A ComboBox type gets one template and a RadioButton
 * type another; every other case goes to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using Boomerang.ViewModel;

namespace Boomerang.Selectors
{
    public class ListInputBlockTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            // The exact type check means a subclass of ListInputBlockViewModel is not matched here
            // and falls through to the base selector, as does a null item or a container that is
            // not a FrameworkElement.
            if (element != null && item != null && item.GetType() == typeof(ListInputBlockViewModel))
            {
                ListInputBlockViewModel uiBlock = item as ListInputBlockViewModel;
                // Any visual type other than ComboBox or RadioButton also falls through to the
                // base selector.
                if (uiBlock.VisualType == ListVisualType.ComboBox)
                {
                    return element.FindResource("CompoBoxinputBlockTemplate") as DataTemplate;
                }
                else if (uiBlock.VisualType == ListVisualType.RadioButton)
                {
                    return element.FindResource("RadioListBoxinputBlockTemplate") as DataTemplate;
                }
            }

            return base.SelectTemplate(item, container);
        }
    }
}
