using System;
using System.Collections.Generic;
using System.Linq;
using Boomerang.Comparer;
using Boomerang.Common;

namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the base class for selector to select a device.
    ///  This class allows you to select a device by capacity.
    /// </summary>
    public abstract class CapacityBaseSelector : DeviceSelector
    {
        /// <summary>
        /// The default minimum value of the valid ratio.
        /// </summary>
        private const float DEFAULTMINVALIDRATIO = 0.95F;

        /// <summary>
        /// The default maximum value of the valid ratio.
        /// </summary>
        private const float DEFAULTMAXVALIDRATIO = 1.4F;

        #region Propertis

        /// <summary>
        /// Gets the minimum value of device valid capacity ratio.
        /// </summary>
        public float MinValidRatio { get; private set; }

        /// <summary>
        /// Gets the maximum value of device valid capacity ratio.
        /// </summary>
        public float MaxValidRatio { get; private set; }

        #endregion
     
        /// <summary>
        /// Calculate evaporator's capacity. The abstract method that subclasses need to implement.
        /// </summary>
        /// <returns>The capacity of device</returns>
        protected abstract float CalculateCapacity();

        #region Constructor

        /// <summary>
        ///  Initializes a new instance of the <see cref="CapacityBaseSelector"/> class.
        /// <para>set default valid ratio range value.</para>
        /// </summary>
        public CapacityBaseSelector()
        {
            this.SetDefaultValidRatioRange();
        }

        #endregion

        #region Method

        /// <summary>
        /// Sets the default value of the device valid capacity ratio.
        /// </summary>
        public void SetDefaultValidRatioRange()
        {
            this.SetValidRatioRange(DEFAULTMINVALIDRATIO, DEFAULTMAXVALIDRATIO);
        }

        /// <summary>
        /// Sets device valid capacity ratio.
        /// </summary>
        /// <param name="minValidRatio">The minimum value of device valid capacity.</param>
        /// <param name="maxValidRatio">The maximum value of device valid capacity.</param>
        public void SetValidRatioRange(float minValidRatio, float maxValidRatio)
        {
            // Invalid pairs (min above max, or either not positive) are ignored and leave the
            // previous range in place.
            if (minValidRatio <= maxValidRatio && minValidRatio > 0 && maxValidRatio > 0)
            {
                this.MinValidRatio = minValidRatio;
                this.MaxValidRatio = maxValidRatio;
            }
        }

        /// <summary>
        /// Do select device.
        /// </summary>
        /// <returns>Select results, ordered by safety factor.</returns>
        public override IEnumerable<IDeviceResultInfo> SelectDevice()
        {
            if (this.Target == null)
            {
                return new IDeviceResultInfo[] { };
            }

            // Nameplate capacity is divided by this value below; a zero capacity gives infinite or
            // NaN ratios, so no device passes the range check.
            var capacity = this.CalculateCapacity();

            var query = this.Target.Where(i =>
                {
                    // Devices that carry no nameplate capacity are dropped, not reported.
                    var capacityDevice = i as ICapacityDevice;

                    if (capacityDevice == null)
                    {
                        return false;
                    }

                    // Ratio of rated to required duty; e.g. 1050 / 1000 = 1.05 falls inside the
                    // default 0.95 to 1.4 range.
                    var r = capacityDevice.NameplateCapacity / capacity;
                    return r >= this.MinValidRatio && r <= this.MaxValidRatio;
                })
                .OrderBy(i => i as ICapacityDevice, new SafetyFactorComparer(capacity));

            var results = new List<IDeviceResultInfo>();
            foreach (var d in query)
            {
                // Truncated, not rounded, to two decimals: 1.4789 is shown as 1.47.
                var r = (float)Math.Truncate((d as ICapacityDevice).NameplateCapacity / capacity * 100) / 100;
                var message = new Message
                { 
                    MessageString = "{0} = {1:0.##}",
                    Parameters = new object[] { "@safety_factor", r }
                };

                var result = new DeviceResultInfo(d, message);
                results.Add(result);
            }

            return results;
        }

        #endregion
    }
}
