namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the base class for the device which have a capacity property.
    /// </summary>
    public abstract class CapacityDevice : Device, ICapacityDevice
    {
        /// <summary>
        /// Get or set nameplate capacity.
        /// </summary>
        public float NameplateCapacity { get; set; }
    }
}
