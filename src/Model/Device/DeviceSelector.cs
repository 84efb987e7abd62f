using System.Collections.Generic;

namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the base class of the device selector.
    /// </summary>
    public abstract class DeviceSelector : IDeviceSelector
    {
        /// <summary>
        /// Gets or sets the target of devices which will be selected.
        /// </summary>
        public IEnumerable<IDevice> Target { get; set; }

        /// <summary>
        /// Select devices. When override this method, please return all the devices which meet the requirements.
        /// </summary>
        /// <returns>The selecting results.</returns>
        public abstract IEnumerable<IDeviceResultInfo> SelectDevice();
    }
}
