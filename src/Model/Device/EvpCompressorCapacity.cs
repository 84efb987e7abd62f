namespace Boomerang.Model.Device
{
    /// <summary>
    /// This class contains the basic information of EvaporatorCompressor capacity.
    /// </summary>
    public class EvpCompressorCapacity
    {
        /// <summary>
        /// Get or set Id of this class.
        /// </summary>
        public int EvpCompressorCapacityId { get; set; }

        /// <summary>
        /// Gets or sets the compressor model.
        /// </summary>
        public CompressorModel CompressorModel { get; set; }

        /// <summary>
        /// Gets or sets the refrigrant.
        /// </summary>
        public Refrigrant Refrigrant { get; set; }

        /// <summary>
        /// Gets or sets the evaporator usage.
        /// </summary>
        public EvaporatorUsage EvaporatorUsage { get; set; }

        /// <summary>
        /// Gets or sets the outside weather condition.
        /// </summary>
        public WeatherCondition WeatherCondition { get; set; }

        /// <summary>
        /// Gets or sets the capacity which treated with the evaporator usage.
        /// </summary>
        public float Capacity { get; set; }
    }
}
