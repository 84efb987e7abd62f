using System;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// One row in the device results list. Compare mode and the count of selected rows are static,
    /// so they are shared by all rows at once, with at most four selected.
    /// </summary>
    public class SelectorManagerResultDeviceViewModel : ViewModelBase
    {
        private const int MAXIMUMSELECTIONINCOMPAREMODE = 4;
        private static int _selectedCountInCompareMode;
        private static bool _selectorManagerCompareMode;

        private string _deviceName;
        private bool _isSelectedInCompareMode;
        private bool _isEnabledInCompareMode = true;
        private bool _isCompareMode;
        private object _metadata;

        private static event EventHandler SelectedCountInCompareModeChanged;
        private static event EventHandler SelectorManagerCompareModeChanged;

        public SelectorManagerResultDeviceViewModel(int deviceId, string deviceName)
        {
            // Static events hold every instance that subscribes, and nothing here unsubscribes, so
            // rows are never released and all of them keep reacting.
            SelectorManagerCompareModeChanged += SelectorManagerResultDevice_SelectorManagerCompareModeChanged;
            SelectedCountInCompareModeChanged += SelectorManagerResultDevice_SelectedCountInCompareModeChanged;
            _isCompareMode = SelectorManagerCompareMode;
            // A new row reads the shared state so it is disabled if four rows are already
            // selected.
            _isEnabledInCompareMode = IsSelectedInCompareMode || SelectedCountInCompareMode < MAXIMUMSELECTIONINCOMPAREMODE;

            DeviceId = deviceId;
            DeviceName = deviceName;
        }

        public static int SelectedCountInCompareMode
        {
            get { return _selectedCountInCompareMode; }
            private set
            {
                _selectedCountInCompareMode = value;
                OnSelectedCountInCompareModeChanged();
            }
        }

        public static bool SelectorManagerCompareMode
        {
            get { return _selectorManagerCompareMode; }
            set
            {
                _selectorManagerCompareMode = value;
                OnSelectorManagerCompareModeChanged();
            }
        }

        public int DeviceId { get; private set; }

        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                OnPropertyChanged("DeviceName");
            }
        }

        public IDevice Device { get; set; }

        public object Metadata
        {
            get { return _metadata; }
            set
            {
                _metadata = value;
                OnPropertyChanged("Metadata");
            }
        }

        public bool IsCompareMode
        {
            get { return _isCompareMode; }
            private set
            {
                _isCompareMode = value;
                OnPropertyChanged("IsCompareMode");
            }
        }

        public bool IsEnabledInCompareMode
        {
            get { return _isEnabledInCompareMode; }
            private set
            {
                _isEnabledInCompareMode = value;
                OnPropertyChanged("IsEnabledInCompareMode");
            }
        }

        public bool IsSelectedInCompareMode
        {
            get { return _isSelectedInCompareMode; }
            set
            {
                // Returns early when nothing changes, so setting the same value twice does not
                // count twice.
                if (_isSelectedInCompareMode == value)
                    return;
                _isSelectedInCompareMode = value;
                OnPropertyChanged("IsSelectedInCompareMode");
                if (value)
                {
                    SelectedCountInCompareMode++;
                }
                else
                {
                    // A result list that is dropped unchecks its rows, so they leave the shared
                    // count.
                    SelectedCountInCompareMode--;
                }
            }
        }

        private static void OnSelectedCountInCompareModeChanged()
        {
            if (SelectedCountInCompareModeChanged != null)
            {
                SelectedCountInCompareModeChanged(null, EventArgs.Empty);
            }
        }

        private static void OnSelectorManagerCompareModeChanged()
        {
            if (SelectorManagerCompareModeChanged != null)
            {
                SelectorManagerCompareModeChanged(null, EventArgs.Empty);
            }
        }

        private void SelectorManagerResultDevice_SelectedCountInCompareModeChanged(object sender, EventArgs e)
        {
            // A selected row stays enabled so it can be unselected, even when the limit has been
            // reached.
            IsEnabledInCompareMode = IsSelectedInCompareMode || SelectedCountInCompareMode < MAXIMUMSELECTIONINCOMPAREMODE;
        }

        private void SelectorManagerResultDevice_SelectorManagerCompareModeChanged(object sender, EventArgs e)
        {
            IsCompareMode = SelectorManagerCompareMode;
        }
    }
}
