/*
 * Drives the results screen. It turns device results into a device list, turns sheets into one tab
 * per distinct tab id, and shows as ActiveSheet either the sheet for the selected device and tab
 * or, in compare mode, a shared compare sheet. Private events wired in the constructor route the
 * changes: a device change recomputes that device's visible tabs and then the active sheet, a tab
 * change recomputes the active sheet, and a compare-mode change swaps the compare sheet in or out.
 * Selecting a tab and being in compare mode exclude each other, and at most four devices can be
 * checked for comparison.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Boomerang.ViewModel
{
    public class ResultViewModel : ViewModelBase
    {
        /// <summary>
        /// The cap on devices checked for comparison; it is also how many devices the constructor
        /// checks up front.
        /// </summary>
        private const int MAXIMUMSELECTIONINCOMPAREMODE = 4;
        /// <summary>
        /// Shown as ActiveSheet only while IsCompareMode is true; CheckItem and UnCheckItem keep it
        /// in step with the checked devices.
        /// </summary>
        private CompareSheetViewModel _compareSheet;
        private List<IResultSheet> _resultSheets;
        /// <summary>
        /// Devices and tabs are exposed only through read-only wrappers, so outside code sees
        /// changes but cannot add or remove entries.
        /// </summary>
        private readonly ObservableCollection<SelectorManagerResultDeviceViewModel> _devices;
        private readonly ReadOnlyObservableCollection<SelectorManagerResultDeviceViewModel> _readOnlyDevices;
        private readonly ObservableCollection<SelectorManagerResultTabViewModel> _tabs;
        private readonly ReadOnlyObservableCollection<SelectorManagerResultTabViewModel> _readOnlyTabs;
        private bool _isCompareMode;
        private SelectorManagerResultDeviceViewModel _selectedDevice;
        private SelectorManagerResultTabViewModel _selectedTab;
        private ViewModelBase _activeSheet;

        public event System.EventHandler<System.EventArgs> SelectedDeviceChanged;
        private event System.EventHandler<System.EventArgs> SelectedTabChanged;
        private event System.EventHandler<System.EventArgs> CompareModeChanged;

        public ResultViewModel(IEnumerable<IDeviceResultInfo> results, IEnumerable<IResultSheet> sheets)
        {
            _resultSheets = new List<IResultSheet>();
            _compareSheet = new CompareSheetViewModel(_resultSheets);
            _devices = new ObservableCollection<SelectorManagerResultDeviceViewModel>();
            _readOnlyDevices = new ReadOnlyObservableCollection<SelectorManagerResultDeviceViewModel>(_devices);
            _tabs = new ObservableCollection<SelectorManagerResultTabViewModel>();
            _readOnlyTabs = new ReadOnlyObservableCollection<SelectorManagerResultTabViewModel>(_tabs);

            // The handlers are wired before any selection is made, so the SelectedDevice and
            // SelectedTab assignments at the end of the constructor already update tabs and the
            // active sheet.
            this.CompareModeChanged += new EventHandler<EventArgs>(ResultViewModel_CompareModeChanged);
            this.SelectedDeviceChanged += new EventHandler<EventArgs>(this.ResultViewModel_SelectedDeviceChanged);
            this.SelectedTabChanged += new System.EventHandler<System.EventArgs>(ResultViewModel_SelectedTabChanged);

            this.IsCompareMode = false;

            int counter = 0;
            foreach (var item in results)
            {
                SelectorManagerResultDeviceViewModel device = new SelectorManagerResultDeviceViewModel(item.Device.DeviceId, item.Device.DeviceName)
                {
                    Device = item.Device,
                    Metadata = item.Metadata
                };

                // counter counts the devices seen so far, and values 0 to 3 start checked.
                // Example: with six results, devices one to four are checked and five and six are
                // not.
                if (counter++ < MAXIMUMSELECTIONINCOMPAREMODE)
                {
                    device.IsSelectedInCompareMode = true;
                }
                else
                {
                    device.IsSelectedInCompareMode = false;
                }

                _devices.Add(device);
            }

            foreach (var sheet in sheets)
            {
                this._resultSheets.Add(sheet);

                // Several devices can share a tab id, so a tab is added only for the first sheet
                // with that id and takes that sheet's header.
                if (!this._tabs.Any(tab => tab.TabId == sheet.TabId))
                {
                    var tab = new SelectorManagerResultTabViewModel(sheet.TabId, sheet.Header);
                    this._tabs.Add(tab);
                }
            }

            // The compare sheet follows the devices checked for comparison, starting with the first
            // four.
            foreach (var device in _devices)
            {
                // Subscribing only now means the initial IsSelectedInCompareMode assignments never
                // reached Device_PropertyChanged, so this loop checks those devices on the compare
                // sheet directly.
                device.PropertyChanged += Device_PropertyChanged;
                if (device.IsSelectedInCompareMode)
                {
                    _compareSheet.CheckItem(device.DeviceId);
                }
            }
            // With more than four results, the unchecked devices start disabled.
            this.SetEnabledInCompareMode();

            // When there is a device, selecting it runs SetTabVisible and SetActiveResultSheet;
            // with no tab selected yet, ActiveSheet stays null until the next line picks the first
            // visible tab.
            this.SelectedDevice = this.Devices.FirstOrDefault<SelectorManagerResultDeviceViewModel>();
            this.SelectedTab = this.Tabs.FirstOrDefault(tab => tab.IsVisible);
        }

        public ReadOnlyObservableCollection<SelectorManagerResultDeviceViewModel> Devices
        {
            get { return _readOnlyDevices; }
        }

        public ReadOnlyObservableCollection<SelectorManagerResultTabViewModel> Tabs
        {
            get { return _readOnlyTabs; }
        }

        public SelectorManagerResultDeviceViewModel SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                if (_selectedDevice != value)
                {
                    _selectedDevice = value;
                    this.OnPropertyChanged("SelectedDevice");
                    this.OnSelectedDeviceChanged();
                }
            }
        }

        public SelectorManagerResultTabViewModel SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                if (_selectedTab != value)
                {
                    // A non-null tab leaves compare mode first, which resets ActiveSheet to null
                    // before SetActiveResultSheet picks the sheet for this tab.
                    if (value != null)
                    {
                        this.IsCompareMode = false;
                    }

                    _selectedTab = value;
                    this.OnPropertyChanged("SelectedTab");
                    this.OnSelectedTabChanged();
                }
            }
        }

        public bool IsCompareMode
        {
            get { return _isCompareMode; }
            set
            {
                if (_isCompareMode != value)
                {
                    // Entering compare mode clears the tab first. That assignment still sees the
                    // flag as false, so ActiveSheet briefly becomes null until
                    // OnCompareModeChanged below puts the compare sheet in. Clearing the tab does
                    // not loop back here, because only non-null tabs change IsCompareMode.
                    if (value == true)
                    {
                        this.SelectedTab = null;
                    }

                    _isCompareMode = value;
                    this.OnPropertyChanged("IsCompareMode");
                    foreach (var device in _devices)
                    {
                        device.IsCompareMode = value;
                    }
                    this.OnCompareModeChanged();
                }
            }
        }

        public ViewModelBase ActiveSheet
        {
            get { return _activeSheet; }
            set
            {
                _activeSheet = value;
                this.OnPropertyChanged("ActiveSheet");
            }
        }

        protected void OnSelectedDeviceChanged()
        {
            if (this.SelectedDeviceChanged != null)
            {
                this.SelectedDeviceChanged(this, EventArgs.Empty);
            }
        }

        protected void OnSelectedTabChanged()
        {
            if (this.SelectedTabChanged != null)
            {
                this.SelectedTabChanged(this, EventArgs.Empty);
            }
        }

        private void ResultViewModel_SelectedTabChanged(object sender, System.EventArgs e)
        {
            this.SetActiveResultSheet();
        }

        private void ResultViewModel_SelectedDeviceChanged(object sender, System.EventArgs e)
        {
            this.SetTabVisible();

            this.SetActiveResultSheet();
        }

        private void Device_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The cast holds because this handler is attached only to items of _devices.
            var device = (SelectorManagerResultDeviceViewModel)sender;
            if (e.PropertyName == "IsSelectedInCompareMode")
            {
                if (device.IsSelectedInCompareMode)
                {
                    _compareSheet.CheckItem(device.DeviceId);
                }
                else
                {
                    _compareSheet.UnCheckItem(device.DeviceId);
                }
                this.SetEnabledInCompareMode();
            }
        }

        /// <summary>
        /// A checked device stays enabled so it can be unchecked, even when four of this list's
        /// devices are checked.
        /// </summary>
        private void SetEnabledInCompareMode()
        {
            // Example: with four devices checked the count is 4, so only those four stay enabled;
            // unchecking one drops the count to 3 and re-enables every device.
            var selectedCount = _devices.Count(i => i.IsSelectedInCompareMode);
            foreach (var device in _devices)
            {
                device.IsEnabledInCompareMode = device.IsSelectedInCompareMode || selectedCount < MAXIMUMSELECTIONINCOMPAREMODE;
            }
        }

        private void ResultViewModel_CompareModeChanged(object sender, System.EventArgs e)
        {
            this.SetCompareSheet();
        }

        /// <summary>
        /// Shows only the tabs for which the selected device has a sheet, and hides all tabs when
        /// no device is selected. Example: device A has sheets for tabs 1 and 2 and device B only
        /// for tab 1; switching from A on tab 2 to B hides tab 2 and moves the selection to tab 1.
        /// </summary>
        private void SetTabVisible()
        {
            if (this.SelectedDevice == null)
            {
                foreach (var tab in this._tabs)
                {
                    tab.IsVisible = false;
                }
                return;
            }

            var tabIds = this._resultSheets.Where(i => i.Device.DeviceId == this.SelectedDevice.DeviceId)
                                        .Select(i => i.TabId);
            foreach (var tab in this._tabs)
            {
                var isVisible = tabIds.Any(i => i == tab.TabId);
                tab.IsVisible = isVisible;
            }

            // A hidden tab cannot stay selected. It is replaced by the first visible tab, or by
            // null if the device has none, and that assignment itself recomputes the active sheet.
            if (this.SelectedTab != null && !this.SelectedTab.IsVisible)
            {
                this.SelectedTab = this._tabs.Where(i => i.IsVisible).FirstOrDefault();
            }
        }

        private void SetActiveResultSheet()
        {
            // In compare mode no tab is selected, and the compare sheet stays whatever device is
            // selected.
            if (this.SelectedDevice == null || this.SelectedTab == null)
            {
                this.SetCompareSheet();
                return;
            }

            // The first sheet matching both the device id and the tab id becomes active, or null
            // if none matches. A match that is not a ViewModelBase makes the cast throw
            // InvalidCastException.
            this.ActiveSheet = (ViewModelBase)this._resultSheets.Where(i => i.Device.DeviceId == this.SelectedDevice.DeviceId
                                        && i.TabId == this.SelectedTab.TabId).FirstOrDefault();
        }

        /// <summary>
        /// Outside compare mode this clears ActiveSheet; the device-and-tab path in
        /// SetActiveResultSheet supplies sheets instead.
        /// </summary>
        private void SetCompareSheet()
        {
            if (this.IsCompareMode)
            {
                this.ActiveSheet = this._compareSheet;
            }
            else
            {
                this.ActiveSheet = null;
            }
        }

        protected void OnCompareModeChanged()
        {
            if (this.CompareModeChanged != null)
            {
                this.CompareModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the chosen pair of the first schematic sheet for the selected device. It returns
        /// null when no device is selected, when the device has no schematic sheet, or when nothing
        /// is chosen on that sheet.
        /// </summary>
        public Tuple<string, string> GetSchematic()
        {
            if (this.SelectedDevice == null)
            {
                return null;
            }

            var sheet = this._resultSheets.Where(i => i.Device.DeviceId == this.SelectedDevice.DeviceId).OfType<SchematicResultSheetViewModel>().FirstOrDefault();
            if (sheet != null)
            {
                return sheet.SelectedSchematic;
            }

            return null;
        }

        private DeviceDistinguishing CollectingDeviceDistinguishing()
        {
            return null;
        }

        public DeviceDistinguishing GetSelectedDeviceDistinguishing()
        {
            if (this.SelectedDevice == null)
            {
                return null;
            }

            return null;
        }
    }
}
