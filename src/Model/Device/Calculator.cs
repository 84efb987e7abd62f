using System;

namespace Boomerang.Model.Device
{
    /// <summary>
    ///  Represents a special functional class for calculation.
    /// </summary>
    public class Calculator
    {
        /// <summary>
        ///  Calculate the ratio value of the fin spacing based on the specified refrigerant and the evaporating temperature.
        /// </summary>
        /// <param name="refrigrant">Specified refrigerant. <para>For the refrigerant with id 2, calculates the ratio with the polynominal formula, otherwise, uses the ratio of the fin spacing in specified refrigerant.</para></param>
        /// <param name="te">Specified evaporating temperature.</param>
        /// <returns>The ratio value of the fin spacing based on the specified refrigerant and the evaporating temperature.</returns>
        public static double CalculateEvaporatorFr(Refrigrant refrigrant, float te)
        {
            // Refrigerant id 2 uses a quadratic in te instead of its stored evaporator ratio, so
            // its ratio varies with evaporating temperature.
            if (refrigrant.RefrigrantId == 2)
            {
                // At te = 0 this yields about 0.979; at te = -20 about 0.915.
                return -4.334365e-05 * Math.Pow(te, 2) + 0.00228483 * te + 0.978947368;
            }

            return refrigrant.EvaporatorRatio;
        }

        /// <summary>
        ///  Calculate the ratio value of the condenser based on the specified refrigerant.
        /// </summary>
        /// <param name="refrigrant">Specified refrigerant.</param>
        /// <returns>The ratio value of the condenser based on the specified refrigerant.</returns>
        public static double CalculateCondenserFr(Refrigrant refrigrant)
        {
            // Unlike the evaporator ratio, this does not depend on any temperature.
            return refrigrant.CondenserRatio;
        }
    }
}
