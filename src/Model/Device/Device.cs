namespace Boomerang.Model.Device
{
    /// <summary>
    /// The base class for device.
    /// </summary>
    public abstract class Device : IDevice
    {
        /// <summary>
        /// Gets or sets the id of device.
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the name of device.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or sets the business category of device.
        /// </summary>
        public string BusinessCategory { get; set; }
    }
}
