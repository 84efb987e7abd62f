namespace Boomerang.Model.Device
{
    /// <summary>
    /// This class contains the basic information of CondenserCompressor capacity.
    /// </summary>
    public class CndCompressorCapacity
    {
        /// <summary>
        /// Get or set Id of this class.
        /// </summary>
        public int CndCompressorCapacityId { get; set; }

        /// <summary>
        /// Gets or sets the compressor model.
        /// </summary>
        public CompressorModel CompressorModel { get; set; }

        /// <summary>
        /// Gets or sets the refrigrant.
        /// </summary>
        public Refrigrant Refrigrant { get; set; }

        /// <summary>
        /// Gets or sets the condenser usage.
        /// </summary>
        public CondenserUsage CondenserUsage { get; set; }

        /// <summary>
        /// Gets or sets the outside weather condition.
        /// </summary>
        public WeatherCondition WeatherCondition { get; set; }

        /// <summary>
        /// Gets or sets the capacity which treated with the condenser usage.
        /// </summary>
        public float Capacity { get; set; }
    }
}
