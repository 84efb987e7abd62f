/*
 * Base for delegating device selectors: SelectDevice copies this selector's Target onto the inner
 * selector that a subclass supplies, then returns that selector's results.
 */
using Boomerang.Extensions;

using System.Collections.Generic;

namespace Boomerang.Model.Device
{
    public abstract class WrapperSelector : DeviceSelector
    {
        public override IEnumerable<IDeviceResultInfo> SelectDevice()
        {
            InnerSelector.Target = Target;
            return InnerSelector.SelectDevice();
        }

        protected abstract IDeviceSelector InnerSelector { get;  }
    }
}
