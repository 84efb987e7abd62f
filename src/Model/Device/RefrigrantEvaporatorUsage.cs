/*
 * Link entity that pairs one Refrigrant with one EvaporatorUsage and has its own id.
 */
namespace Boomerang.Model.Device
{
    public class RefrigrantEvaporatorUsage
    {
        public int RefrigrantEvaporatorUsageId { get; set; }
        public Refrigrant Refrigrant { get; set; }
        public EvaporatorUsage EvaporatorUsage { get; set; }
    }
}
