using System.Collections.Generic;
using Boomerang.Model.Device;

namespace Boomerang.Comparer
{
    /// <summary>
    /// Orders devices by safety factor, nameplate capacity over the required capacity, smallest
    /// first, so the device closest to the requirement leads the list.
    /// </summary>
    public class SafetyFactorComparer : IComparer<ICapacityDevice>
    {
        private readonly float _requiredCapacity;

        public SafetyFactorComparer(float requiredCapacity)
        {
            _requiredCapacity = requiredCapacity;
        }

        public int Compare(ICapacityDevice x, ICapacityDevice y)
        {
            return (x.NameplateCapacity / _requiredCapacity).CompareTo(y.NameplateCapacity / _requiredCapacity);
        }
    }
}
