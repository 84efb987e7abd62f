/*
 * One row of the comparison sheet: a property name plus four value slots, one per compared item.
 * The constructor fills the slots with placeholder objects so the indexer can assign any of them
 * at once. CompareSheetViewModel builds a names row and one row per shared property this way.
 */
using System;
using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    public class CompareRowViewModel : ViewModelBase
    {
        /// <summary>
        /// Matches the four items CompareSheetViewModel allows; an index of 4 or more is out of
        /// range for the indexer.
        /// </summary>
        private const int MaximumColumnCount = 4;

        #region Fields

        private Guid _group;
        private string _propertyName;
        private ObservableCollection<object> _values;

        #endregion

        #region Constructors

        public CompareRowViewModel(Guid @group)
        {
            _group = @group;
            _values = new ObservableCollection<object>();
            for (int i = 0; i < MaximumColumnCount; i++)
                _values.Add(new object());
        }

        #endregion

        #region Properties
        public string PropertyName
        {
            get { return _propertyName; }
            set
            {
                _propertyName = value;
                OnPropertyChanged("PropertyName");
            }
        }
        /// <summary>
        /// Replaces a slot and raises "Item[]", the name WPF uses to refresh bindings to an
        /// indexer.
        /// </summary>
        public object this[int index]
        {
            get { return _values[index]; }
            set
            {
                _values[index] = value;
                OnPropertyChanged("Item[]");
            }
        }
        #endregion

        #region Public Methods
        public static void RemoveValue(Guid group, int columnIndex)
        { }

        public static void AddValue(Guid group, int columnIndex)
        { }

        #endregion
    }
}
