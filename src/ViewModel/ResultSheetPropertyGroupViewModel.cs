/*
 * Holds a single group name for result sheet properties and raises PropertyChanged whenever it is
 * set.
 */
namespace Boomerang.ViewModel
{
    public class ResultSheetPropertyGroupViewModel : ViewModelBase
    {
        private string _propertyGroup;

        public ResultSheetPropertyGroupViewModel(string propertyGroup)
        {
            this.PropertyGroup = propertyGroup;
        }
        
        public string PropertyGroup
        {
            get { return _propertyGroup; }
            set
            {
                _propertyGroup = value;
                this.OnPropertyChanged("PropertyGroup");
            }
        }
    }
}
