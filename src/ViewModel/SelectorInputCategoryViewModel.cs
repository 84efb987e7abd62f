/*
 * Makes a selector input that is a category of nested selector inputs. The category has no device
 * selector or dealer of its own and forwards to the Agent of its selected child, recursing through
 * nested categories. Nested categories are subscribed to so that their selection changes bubble
 * up, and the first child is selected by default. Excecute runs the resolved agent with this
 * category's Target and copies its results, result sheets and common result back onto the
 * category.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Carries the previous and the new selection of a category to its parent category.
    /// </summary>
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object oldItem, object newItem)
        {
            this.OldItem = oldItem;
            this.NewItem = newItem;
        }
        public object OldItem { get; set; }

        public object NewItem { get; set; }
    }

    public class SelectorInputCategoryViewModel : SelectorInputViewModel
    {
        private SelectorInputViewModel[] _children;
        private SelectorInputViewModel _selectedChild;

        public SelectorInputCategoryViewModel()
        {
            this._children = null;
            this._selectedChild = null;
            this.PreserveInnerSelections = true;
            this.UseFirstChildForDefaultSelection = true;
            this.VisualType = ListVisualType.ComboBox;
            this.CategoryType = 0;
        }

        /// <summary>
        /// Resolves through SelectedChild, recursing through nested categories down to the
        /// innermost selected child's Agent; a level with no selection yields null.
        /// </summary>
        public override SelectorInputViewModel Agent
        {
            get
            {
                if (this.SelectedChild == null)
                {
                    return null;
                }

                return this.SelectedChild.Agent;
            }
        }

        /// <summary>
        /// Both properties return null because the category does no device work itself; Excecute
        /// goes through Agent instead.
        /// </summary>
        protected override IDeviceSelector DeviceSelector
        { get { return null; } }

        protected override IDeviceDealer DeviceDealer
        { get { return null; } }

        public string CategoryTitle { get; set; }

        public bool PreserveInnerSelections { get; set; }

        public bool UseFirstChildForDefaultSelection { get; set; }

        public ListVisualType VisualType { get; set; }

        public byte CategoryType { get; set; }

        public IEnumerable<SelectorInputViewModel> Children
        {
            get { return _children; }
            set
            {
                // The old nested categories stop passing their selection changes on here.
                foreach (var category in (_children ?? new SelectorInputViewModel[0]).OfType<SelectorInputCategoryViewModel>())
                {
                    category.SelectedChildChanged -= CategoryChild_SelectedChildChanged;
                }

                if (value == null)
                {
                    _children = null;
                    this.SelectedChild = null;
                }
                else
                {
                    _children = value.ToArray();
                    foreach (var item in _children)
                    {
                        SelectorInputCategoryViewModel category = item as SelectorInputCategoryViewModel;
                        if (category != null)
                        {
                            category.SelectedChildChanged += new EventHandler<SelectedItemChangedEventArgs>(CategoryChild_SelectedChildChanged);
                        }
                    }


                    // Example: with the flag true and children [A, B], A becomes selected; with
                    // the flag false or an empty list, the selection is cleared. _children already
                    // holds the new array here, so the SelectedChild setter checks membership
                    // against it.
                    if (UseFirstChildForDefaultSelection && _children.GetLength(0) > 0)
                    {
                        SelectedChild = _children[0];
                    }
                    else
                    {
                        SelectedChild = null;
                    }
                }

                this.OnPropertyChanged("Children");
            }
        }

        public SelectorInputViewModel SelectedChild
        {
            get { return _selectedChild; }
            set
            {
                // A value outside the current children is ignored silently, while null is always
                // accepted; when Children is null, any value is accepted.
                if (Children != null && value != null && !Children.Contains(value))
                {
                    return;
                }

                // The old selection is reported only if it is still among the children, so after
                // Children is replaced, a selection from the old list is reported as null.
                var oldItem = (Children != null && Children.Contains(_selectedChild)) ? this._selectedChild : null;
                _selectedChild = value;
                // There is no equality check, so assigning the current child again still raises
                // both notifications.
                this.OnSelectedChildChanged(oldItem, value);
                this.OnPropertyChanged("SelectedChild");
            }
        }

        protected event EventHandler<SelectedItemChangedEventArgs> SelectedChildChanged;

        protected void OnSelectedChildChanged(object oldItem, object newItem)
        {
            if (this.SelectedChildChanged != null)
            {
                this.SelectedChildChanged(this, new SelectedItemChangedEventArgs(oldItem, newItem));
            }
        }

        /// <summary>
        /// Compares the effective agents before and after a nested selection change and calls
        /// OnDeviceSelectorChanged only when they differ. Example: a nested switch between two
        /// children that resolve to the same agent raises nothing.
        /// </summary>
        private void CategoryChild_SelectedChildChanged(object sender, SelectedItemChangedEventArgs e)
        {
            var oldItem = e.OldItem as SelectorInputViewModel;
            SelectorInputViewModel oldItemAgent = null;
            if (oldItem != null)
            {
                oldItemAgent = oldItem.Agent;
            }

            var newItem = e.NewItem as SelectorInputViewModel;
            SelectorInputViewModel newItemAgent = null;
            if (newItem != null)
            {
                newItemAgent = newItem.Agent;
            }

            if (oldItemAgent != newItemAgent)
            {
                this.OnDeviceSelectorChanged();
            }
        }

        protected override bool Validation()
        {
            // ErrorMessage is cleared first, so a passing check leaves no earlier error behind.
            this.ErrorMessage = null;
            if (this.Agent == null)
            {
                this.ErrorMessage = new Message("@choose_item");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns -1 with ErrorMessage set when no agent resolves or the agent's own Excecute is
        /// negative; otherwise it replaces this category's result sources with the agent's and
        /// returns Results.Count.
        /// </summary>
        public override int Excecute()
        {
            this.ErrorMessage = null;
            if (this.Agent == null)
            {
                this.ErrorMessage = new Message("@error_choose_item");
                return -1;
            }

            this.Agent.Target = this.Target;
            if (this.Agent.Excecute() < 0)
            {
                this.ErrorMessage = this.Agent.ErrorMessage;
                return -1;
            }

            
            // The sources are cleared before copying so that results from an earlier run do not
            // accumulate.
            this.ResultsSource.Clear();
            foreach (var item in this.Agent.Results)
            {
                this.ResultsSource.Add(item);
            }

            this.ResultSheetsSource.Clear();
            foreach (var item in this.Agent.ResultSheets)
            {
                this.ResultSheetsSource.Add(item);
            }

            this.CommonResult = this.Agent.CommonResult;

            return this.Results.Count;
        }
    }
}
