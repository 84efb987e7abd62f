/*
 * Result sheet for one tab and device that adds free-form lists of properties and images plus a
 * footer note; both lists start empty rather than null.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    public class GeneralResultSheetViewModel : ResultSheetBaseViewModel
    {
        public GeneralResultSheetViewModel(int tabId, string header, IDevice device)
            :base(tabId, header,device)
        {
            this.Properties = new ObservableCollection<object>();
            this.Images = new ObservableCollection<object>();
        }
        
        public ObservableCollection<object> Properties { get; set; }

        public string FooterNote { get; set; }

        public ObservableCollection<object> Images { get; set; }
    }
}
