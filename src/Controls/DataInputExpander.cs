/*
 * An Expander with two extra dependency properties, an error flag that defaults to false and an
 * error message that defaults to an empty string, so templates and bindings can show a validation
 * state on the section.
 */
using System.Windows;
using System.Windows.Controls;

namespace Boomerang.Controls
{
    public class DataInputExpander : Expander
    {
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register("HasError", typeof(bool), typeof(DataInputExpander), new PropertyMetadata(false));
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register("ErrorMessage", typeof(string), typeof(DataInputExpander), new PropertyMetadata(""));
        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public DataInputExpander()
        {
            // Makes style lookup use this type, so a theme style keyed on DataInputExpander is
            // used instead of the inherited Expander style.
            this.DefaultStyleKey = typeof(DataInputExpander);
        }
    }
}
