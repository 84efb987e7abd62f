using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Holds the integer identifiers of the items chosen for comparison.
    /// </summary>
    public class CompareSheetViewModel : ViewModelBase
    {
        public CompareSheetViewModel()
        {
            CompareItems = new ObservableCollection<int>();
        }

        #region Properties

        public ObservableCollection<int> CompareItems { get; private set; }

        #endregion

        #region Public Methods

        public void CheckItem() { }
        public void UnCheckItem() { }

        #endregion
    }
}
