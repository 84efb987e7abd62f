/*
 * Entity that pairs a title key with a ventilation loss ratio.
 */
namespace Boomerang.Model.Device
{
    public class VentilationLossFactor
    {
        public int VentilationLossFactorId { get; set; }
        public string TitleKey { get; set; }
        public double Ratio { get; set; }
    }
}
