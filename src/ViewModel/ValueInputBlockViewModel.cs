/*
 * Holds one input field's text, whether it has a unit, the unit choices and the chosen unit,
 * raising a property change in each setter so bound controls update.
 */
using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    public class ValueInputBlockViewModel : ViewModelBase
    {
        private bool _hasUnit;
        private object _selectedUnit;
        private string _value;

        public ValueInputBlockViewModel()
        {
            Units = new ObservableCollection<object>();
        }

        public bool HasUnit
        {
            get { return _hasUnit; }
            set
            {
                _hasUnit = value;
                OnPropertyChanged(nameof(HasUnit));
            }
        }

        /// <summary>
        /// Created once in the constructor and not replaceable from outside, so bindings keep the
        /// same collection; fill it through Add and Remove.
        /// </summary>
        public ObservableCollection<object> Units { get; private set; }

        public object SelectedUnit
        {
            get { return _selectedUnit; }
            set
            {
                _selectedUnit = value;
                OnPropertyChanged(nameof(SelectedUnit));
            }
        }

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }
    }
}
