/*
 * Chooses between a compare and a result list item template from the item's IsCompareMode flag,
 * finding each template by resource key on the container.
 */
using System.Windows;
using System.Windows.Controls;
using Boomerang.ViewModel;

namespace Boomerang.Selectors
{
    public class ResultItemContainerStyleSeletor : DataTemplateSelector
    {
        public DataTemplate ResultStyle { get; set; }
        public DataTemplate CompareStyle { get; set; }
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            // The item is cast without a check, so it must be a
            // SelectorManagerResultDeviceViewModel, and the container must be a FrameworkElement.
            if ((item as SelectorManagerResultDeviceViewModel).IsCompareMode)
            {
                return element.FindResource("CompareListBoxItem") as DataTemplate;
            }
            else
            {
                return element.FindResource("ResultListBoxItem") as DataTemplate;
            }
        }
    }
}
