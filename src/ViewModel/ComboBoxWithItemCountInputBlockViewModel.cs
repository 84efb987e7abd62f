/*
 * Extends a list input block with a nullable count, a collection of valid counts, and a flag that
 * shows or hides the count block. VisualType always reports ComboBox, whatever is assigned. Count
 * and HasCountBlock raise PropertyChanged. ValidCounts is created empty once, so callers fill it
 * in place.
 */
using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// View model for ComboBox with ItemCount input block view.
    /// </summary>
    /// <seealso cref="Boomerang.ViewModel.ViewModelBase" />
    public class ComboBoxWithItemCountInputBlockViewModel : ListInputBlockViewModel
    {
        public int? _count;
        private bool _hasCountBlock = false;


        #region Constructors
        public ComboBoxWithItemCountInputBlockViewModel()
        {
            // The collection is created here and its setter is private, so bindings keep the same
            // instance.
            ValidCounts = new ObservableCollection<int>();
        }

        #endregion

        #region Properties
        public ListVisualType VisualType
        {
            get { return ListVisualType.ComboBox; }
            private set { }
        }

        public int? Count
        {
            get { return _count; }
            set
            {
                _count = value;
                OnPropertyChanged("Count");
            }
        }
        public ObservableCollection<int> ValidCounts { get; private set; }
        public bool HasCountBlock
        {
            get { return _hasCountBlock; }
            set
            {
                _hasCountBlock = value;
                OnPropertyChanged("HasCountBlock");
            }
        }

        #endregion



    }
}
