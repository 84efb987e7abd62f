/*
 * Link entity that pairs one Refrigrant with one CondenserUsage and has its own id.
 */
namespace Boomerang.Model.Device
{
    public class RefrigrantCondenserUsage
    {
        public int RefrigrantCondenserUsageId { get; set; }
        public Refrigrant Refrigrant { get; set; }
        public CondenserUsage CondenserUsage { get; set; }
    }
}
