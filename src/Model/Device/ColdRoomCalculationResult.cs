/*
 * Holds the load parts and totals that ColdRoomCalculator.Calculate fills in from one cold room.
 */
namespace Boomerang.Model.Device
{
    /// <summary>
    ///  Represents the result of cold room calculation.
    /// </summary>
    public class ColdRoomCalculationResult
    {
        #region Metadata

        public double TransmissionLosses { get; set; }

        public double VentilationLosses { get; set; }

        public double OtherHeatLosses { get; set; }

        public double HeatLossesCoolingDown { get; set; }

        public double HeatLossesRepiration { get; set; }

        #endregion

        #region Result

        public double Total { get; set; }

        public double RunningTimeInstallation { get; set; }

        /// <summary>
        /// Set to Total times 24 divided by RunningTimeInstallation, so 16 running hours gives 1.5
        /// times Total.
        /// </summary>
        public double Capacity { get; set; }

        #endregion
    }
}
