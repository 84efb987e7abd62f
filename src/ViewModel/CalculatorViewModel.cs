/*
 * Abstract calculator view model that holds the current input view model.
 */
namespace Boomerang.ViewModel
{
    public abstract class CalculatorViewModel : ViewModelBase
    {
        private CalculatorInputViewModel _input;
        public CalculatorInputViewModel Input
        {
            get
            {
                return _input;
            }
            set
            {
                _input = value;
                // Raised on every set, even when the value is unchanged, so bound views refresh.
                OnPropertyChanged("Input");
            }
        }
    }
}
