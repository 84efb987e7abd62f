namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the type of compressor.
    /// </summary>
    public class CompressorType
    {
        /// <summary>
        /// Get or set the unique id of compressor type.
        /// </summary>
        public int CompressorTypeId { get; set; }

        /// <summary>
        /// Get or set the name of compressor type.
        /// </summary>
        public string Name { get; set; }
    }
}
