namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a class whitch contain basic data about evaporator usage
    /// </summary>
    public class EvaporatorUsage
    {
        /// <summary>
        /// Get or set the unique id of the object.
        /// </summary>
        public int EvaporatorUsageId { get; set; }

        /// <summary>
        /// Get or set the translate key of title of the object.
        /// </summary>
        public string TitleKey { get; set; }

        /// <summary>
        /// Get or set the translate key of comments of the object.
        /// </summary>
        public string CommentKey { get; set; }

        /// <summary>
        /// Get or set the temperature of the object.
        /// </summary>
        public float Temperature { get; set; }

        /// <summary>
        /// Get or set the delta T of the object.
        /// </summary>
        public float DeltaT { get; set; }

        /// <summary>
        /// Get or set the fin space of the object.
        /// </summary>
        public float FinSpace { get; set; }

        /// <summary>
        /// Get or set the mininum evaporator count of the object.
        /// </summary>
        public byte MininumEvaporatorCount { get; set; }

        /// <summary>
        /// Get or set the maximum evaporator count of the object.
        /// </summary>
        public byte MaximumEvaporatorCount { get; set; }

        /// <summary>
        /// Get or set the mininum compressor count of the refrigerator.
        /// </summary>
        public byte MinimumCompressorCount { get; set; }

        /// <summary>
        /// Get or set the maximum compressor count of the refrigerator.
        /// </summary>
        public byte MaximumCompressorCount { get; set; }
    }
}
