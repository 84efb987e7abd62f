/*
 * Abstract selector input base reporting neither a device selector nor a dealer, since both
 * properties return null.
 */
using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public abstract class FreonWaterEvpOnCompInputViewModel:SelectorInputViewModel
    {
        protected override IDeviceSelector DeviceSelector
        {
            get { return null; }
        }

        protected override IDeviceDealer DeviceDealer
        {
            get { return null; }
        }
    }
}
