/*
 * Entity for an isolation material, with its title key and K value.
 */
namespace Boomerang.Model.Device
{
    public class IsolationMaterial
    {
        public int IsolationMaterialId { get; set; }
        public string TitleKey { get; set; }
        public double KValue { get; set; }
    }
}
