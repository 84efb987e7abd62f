/*
 * Pairs a selected device with optional metadata and extra values; constructors leave any value
 * they don't take as null.
 */
using System.Collections.Generic;

namespace Boomerang.Model.Device
{
    /// <summary>
    ///  Represents a result from device selector.
    /// </summary>
    public class DeviceResultInfo : IDeviceResultInfo
    {
        #region Constructor

        public DeviceResultInfo()
        {
        }

        public DeviceResultInfo(IDevice device)
        {
            this.Device = device;
        }

        public DeviceResultInfo(IDevice device, object metadata)
        {
            this.Device = device;
            this.Metadata = metadata;
        }

        /// <summary>
        /// The extra values are stored as given, not copied.
        /// </summary>
        public DeviceResultInfo(IDevice device, object metadata, IEnumerable<object> extraInfo)
        {
            this.Device = device;
            this.Metadata = metadata;
            this.ExtraInfo = extraInfo;
        }

        #endregion

        #region Properties

        public IDevice Device { get; set; }

        /// <summary>
        /// CapacityBaseSelector stores a Message with the safety factor truncated to two decimals
        /// here.
        /// </summary>
        public object Metadata { get; set; }

        public IEnumerable<object> ExtraInfo { get; set; }

        #endregion
    }
}
