namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the base of capacity unit.
    /// </summary>
    public class CapacityUnit
    {
        /// <summary>
        /// Get or set the unique id of capacity unit.
        /// </summary>
        public int CapacityUnitId { get; set; }

        /// <summary>
        /// Get or set the name of capacity unit.
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Get or set the ratio which convert the capacity to W.
        /// </summary>
        public double ConvertRatio { get; set; }
    }
}
