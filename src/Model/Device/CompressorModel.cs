namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a class to contain model information about a kind of refrigrant compressor
    /// </summary>
    public class CompressorModel
    {
        /// <summary>
        /// Get or set the unique id of the object.
        /// </summary>
        public int CompressorModelID { get; set; }

        /// <summary>
        /// Get or set the model name.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Get or set type of this compressor model.
        /// </summary>
        public CompressorType CompressorType { get; set; }
    }
}
