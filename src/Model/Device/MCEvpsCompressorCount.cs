/*
 * Entity holding a minimum and a maximum count for one compressor model.
 */
namespace Boomerang.Model.Device
{
    public class MCEvpsCompressorCount
    {
        public int MCEvpsCompressorCountId { get; set; }
        public CompressorModel Compressor { get; set; }
        public int MinCount { get; set; }
        public int MaxCount { get; set; }
    }
}
