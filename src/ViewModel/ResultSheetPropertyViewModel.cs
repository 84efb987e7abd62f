/*
 * One row of a result sheet, made of a name, a unit and a value, each raising PropertyChanged when
 * it is set.
 */
namespace Boomerang.ViewModel
{
    public class ResultSheetPropertyViewModel : ViewModelBase
    {
        private string _propertyName;
        private string _propertyUnit;
        private object _propertyValue;

        public ResultSheetPropertyViewModel(string propertyName,
            string propertyUnit, object propertyValue)
        {
            this.PropertyName = propertyName;
            this.PropertyUnit = propertyUnit;
            this.PropertyValue = propertyValue;
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set
            {
                _propertyName = value;
                this.OnPropertyChanged("PropertyName");
            }
        }

        public string PropertyUnit
        {
            // The unit is withheld when there is no value to qualify: a null value, or one whose
            // ToString is empty, yields null. Example: value 12 with unit "mm" gives "mm"; value
            // "" gives null.
            get
            { return _propertyValue != null && !string.IsNullOrEmpty(_propertyValue.ToString()) ? _propertyUnit : null; }
            set
            {
                _propertyUnit = value;
                this.OnPropertyChanged("PropertyUnit");
            }
        }

        public object PropertyValue
        {
            get
            { return _propertyValue; }
            set
            {
                _propertyValue = value;
                this.OnPropertyChanged("PropertyValue");
            }
        }
    }
}
