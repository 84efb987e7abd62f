/*
 * Base for result sheets. Each sheet is identified by a tab id and the device it describes, and
 * ResultViewModel uses both to build its tabs and to pick the sheet for the selected device and
 * tab.
 */
using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public abstract class ResultSheetBaseViewModel : ViewModelBase, IResultSheet
    {
        public ResultSheetBaseViewModel(int tabId, string header, IDevice device)
        {
            this.TabId = tabId;
            this.Header = header;
            this.Device = device;
        }
        
        public int TabId { get; protected set; }

        public string Header { get; protected set; }

        public IDevice Device { get; protected set; }

        public DeviceDistinguishing Distinguishing { get; set; }
    }
}
