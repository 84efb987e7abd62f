namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a class to cantain outside wetether condition for condenser
    /// </summary>
    public class CondenserUsage
    {
        /// <summary>
        /// Get or set the unique id of the object.
        /// </summary>
        public int CondenserUsageId { get; set; }

        /// <summary>
        /// Get or set the translate key of title of usage.
        /// </summary>
        public string TitleKey { get; set; }
    }
}
