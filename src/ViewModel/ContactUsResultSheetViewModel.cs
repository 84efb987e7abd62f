/*
 * Passes the tab id, header and device to the base class without adding anything.
 */
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public class ContactUsResultSheetViewModel : ResultSheetBaseViewModel
    {
        public ContactUsResultSheetViewModel(int tabId, string header, IDevice device)
            : base(tabId, header, device)
        {
        }
    }
}
