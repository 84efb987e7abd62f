/*
 * Base class for one node of a selector input tree. It holds the node's title and device Target,
 * along with result and result-sheet lists that subclasses fill through protected writable
 * collections while public read-only wrappers expose the same data. ShowResults runs the whole
 * flow: it validates through Agent, selects devices with Agent's DeviceSelector, copies them into
 * Results, and then builds ResultSheets with this node's DeviceDealer. Subclasses supply
 * validation, the selector, the dealer and Excecute, and they raise DeviceSelectorChanged through
 * OnDeviceSelectorChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Boomerang.Model.Device;
using Boomerang.Common;

namespace Boomerang.ViewModel
{
    public abstract class SelectorInputViewModel: ViewModelBase
    {
        #region Ctor
        /// <summary>
        /// Each writable list is paired with a read-only view over the same instance, so later Add
        /// and Clear calls show through the public properties. The node adds itself as its own
        /// first selector part.
        /// </summary>
        public SelectorInputViewModel()
        {
            _results = new ObservableCollection<IDeviceResultInfo>();
            _readOnlyResults = new ReadOnlyObservableCollection<IDeviceResultInfo>(_results);
            _selectorParts = new ObservableCollection<SelectorInputViewModel>();
            _readOnlySelectorParts = new ReadOnlyObservableCollection<SelectorInputViewModel>(_selectorParts);
            _selectorParts.Add(this);
            _resultSheets = new ObservableCollection<IResultSheet>();
            _readOnlyResultSheets = new ReadOnlyObservableCollection<IResultSheet>(_resultSheets);
        }
        #endregion
        #region Fields
        private readonly ObservableCollection<SelectorInputViewModel> _selectorParts;
        private readonly ReadOnlyObservableCollection<SelectorInputViewModel> _readOnlySelectorParts;
        private readonly ObservableCollection<IDeviceResultInfo> _results;
        private readonly ReadOnlyObservableCollection<IDeviceResultInfo> _readOnlyResults;
        private readonly ObservableCollection<IResultSheet> _resultSheets;
        private readonly ReadOnlyObservableCollection<IResultSheet> _readOnlyResultSheets;
        private object _commonResult;
        private string _title;
        private Message _errorMessage;
        #endregion
        #region Properties
        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyChanged("Title"); }
        }
        public IEnumerable<IDevice> Target
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to this node; an override can return a different input, and ShowResults then
        /// uses that input for validation and device selection.
        /// </summary>
        public virtual SelectorInputViewModel Agent
        {
            get { return this; }
        }
        protected ObservableCollection<SelectorInputViewModel> SelectorPartsList
        {
            get { return _selectorParts; }
        }
        public ReadOnlyObservableCollection<SelectorInputViewModel> SelectorParts
        {
            get { return _readOnlySelectorParts; }
        }
        protected ObservableCollection<IDeviceResultInfo> ResultsSource
        {
            get { return _results; }
        }
        public ReadOnlyObservableCollection<IDeviceResultInfo> Results
        {
            get { return _readOnlyResults; }
        }
        protected ObservableCollection<IResultSheet> ResultSheetsSource
        {
            get { return _resultSheets; }
        }
        public ReadOnlyObservableCollection<IResultSheet> ResultSheets
        {
            get { return _readOnlyResultSheets; }
        }
        public object CommonResult
        {
            get { return _commonResult; }
            protected set { _commonResult = value; OnPropertyChanged("CommonResult"); }
        }
        public Message ErrorMessage
        {
            get { return _errorMessage; }
            protected set { _errorMessage = value; OnPropertyChanged("ErrorMessage"); }
        }
        protected abstract IDeviceSelector DeviceSelector
        {
            get;
        }
        protected abstract IDeviceDealer DeviceDealer
        {
            get;
        }
        #endregion
        #region Events
        public event EventHandler<EventArgs> DeviceSelectorChanged;
        #endregion
        #region Methods
        protected abstract bool Validation();
        /// <summary>
        /// Returns -1 if Agent is null or validation fails, and then leaves earlier results
        /// untouched. Otherwise it returns the number of selected devices, so 0 means the input was
        /// valid but nothing matched.
        /// </summary>
        public int ShowResults()
        {
            bool validationIsOk = true;
            if (Agent != null)
                validationIsOk = Agent.Validation();
            else
            {
                return -1;
            }
            if (!validationIsOk)
                return -1;

            // Devices come from Agent's DeviceSelector, while the sheets below come from this
            // node's own DeviceDealer. The same resultInfos sequence is enumerated to fill
            // _results and is then passed to GetResultSheets.
            IEnumerable<IDeviceResultInfo> resultInfos = Agent.DeviceSelector.SelectDevice();
            // Clearing first makes each successful run replace the previous results instead of
            // adding to them; ResultSheets is replaced the same way below.
            _results.Clear();
            foreach (var item in resultInfos)
                _results.Add(item);

            IEnumerable<IResultSheet> resultSheets = DeviceDealer.GetResultSheets(resultInfos);
            _resultSheets.Clear();
            foreach (var item in resultSheets)
                _resultSheets.Add(item);
            return _results.Count;
        }

        public abstract int Excecute();
        /// <summary>
        /// Raises the event with this node as sender, and only when at least one handler is
        /// attached.
        /// </summary>
        protected void OnDeviceSelectorChanged()
        {
            if (DeviceSelectorChanged != null)
            {
                DeviceSelectorChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
