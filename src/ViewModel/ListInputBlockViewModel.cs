/*
 * View model for one pick-list input, holding the list's items, the chosen item and how the list
 * is drawn, with a combo box as the default. Changing the selection raises PropertyChanged first
 * and then SelectedItemChanged, so handlers of the event run after bindings have been notified.
 */
using Boomerang.Common;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Boomerang.ViewModel
{
    public class ListInputBlockViewModel : ViewModelBase
    {
        private ListItemViewModel _selectedItem;

        public ListInputBlockViewModel()
        {
            this.VisualType = ListVisualType.ComboBox;
            this.Items = new ObservableCollection<ListItemViewModel>();
        }

        public event EventHandler<EventArgs> SelectedItemChanged;

        public ObservableCollection<ListItemViewModel> Items { get; private set; }

        public ListItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Assigning the item that is already selected does nothing, so neither
                // notification fires.
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    this.OnPropertyChanged("SelectedItem");
                    this.OnSelectedItemChanged();
                }
            }
        }

        /// <summary>
        /// Computed from SelectedItem on every read: it is null when nothing is selected, and
        /// otherwise it is that item's Contenct value.
        /// </summary>
        public object SelectedItemContent
        {
            get
            {
                if (this.SelectedItem == null)
                {
                    return null;
                }

                return this.SelectedItem.Contenct;
            }
        }

        public ListVisualType VisualType { get; set; }

        protected void OnSelectedItemChanged()
        {
            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, EventArgs.Empty);
            }
        }
    }
}
