/*
 * Entity that links one air evaporator device to a compressor model and count, a refrigerant and a
 * safety factor, forming one working condition.
 */
namespace Boomerang.Model.Device
{
    public class MultiCircuitsEvaporatorsWorkingCondition
    {
        public int MultiCircuitsEvaporatorsWorkingConditionId { get; set; }
        public FreonAirEvaporator Device { get; set; }
        public CompressorModel Compressor { get; set; }
        public int CompressorCount { get; set; }
        public Refrigrant Refrigrant { get; set; }
        public float SafetyFactor { get; set; }
    }
}
