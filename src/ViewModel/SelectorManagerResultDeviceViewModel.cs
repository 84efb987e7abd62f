using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// One row in the device results list. Its result list sets compare mode and whether the row
    /// can be checked, so that at most four rows of that list are checked.
    /// </summary>
    public class SelectorManagerResultDeviceViewModel : ViewModelBase
    {
        private string _deviceName;
        private bool _isSelectedInCompareMode;
        private bool _isEnabledInCompareMode = true;
        private bool _isCompareMode;
        private object _metadata;

        public SelectorManagerResultDeviceViewModel(int deviceId, string deviceName)
        {
            DeviceId = deviceId;
            DeviceName = deviceName;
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
            internal set
            {
                _isCompareMode = value;
                OnPropertyChanged("IsCompareMode");
            }
        }

        public bool IsEnabledInCompareMode
        {
            get { return _isEnabledInCompareMode; }
            internal set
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
                // Returns early when nothing changes, so setting the same value twice tells the
                // result list once.
                if (_isSelectedInCompareMode == value)
                    return;
                _isSelectedInCompareMode = value;
                OnPropertyChanged("IsSelectedInCompareMode");
            }
        }
    }
}
