/*
 * Refrigerant entity with a title and separate evaporator and condenser ratios.
 */
namespace Boomerang.Model.Device
{
    public class Refrigrant
    {
        public int RefrigrantId { get; set; }
        public string Title { get; set; }
        public double EvaporatorRatio { get; set; }
        public double CondenserRatio { get; set; }
    }
}
