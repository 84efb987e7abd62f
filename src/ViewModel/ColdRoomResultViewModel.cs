/*
 * Formats a cold-room calculation result for display. Each loss figure becomes text with at most
 * two decimals, and ResultMsg joins running time and capacity into one Message. With no result,
 * every figure reads "-".
 */
using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public class ColdRoomResultViewModel : ViewModelBase
    {
        #region Properties

        public ColdRoomCalculationResult CalculationResult { get; private set; }
        /// <summary>
        /// ColdRoomViewModel sets this when the simple input produced the result, and ShowPrintPage
        /// reads it to choose which input's room to print.
        /// </summary>
        public bool SimpleCalculationWarning { get; set; }

        #endregion

        public ColdRoomResultViewModel(ColdRoomCalculationResult calculationResult)
        {
            CalculationResult = calculationResult;
        }


        #region Calculation Result
        public string TransmissionLosses
        {
            get
            {
                // The null-conditional makes the whole expression null when CalculationResult is
                // null, so ?? supplies "-". Otherwise "0.##" keeps at most two decimals: 3.14159
                // becomes "3.14" and 7 becomes "7". The getters below work the same way.
                var result = CalculationResult?.TransmissionLosses.ToString("0.##");
                return result ?? "-";
            }
        }
        public string VentilationLosses
        {
            get
            {
                var result = CalculationResult?.VentilationLosses.ToString("0.##");
                return result ?? "-";
            }
        }
        public string OtherHeatLosses
        {
            get
            {
                var result = CalculationResult?.OtherHeatLosses.ToString("0.##");
                return result ?? "-";
            }
        }
        public string HeatLossesCoolingDown
        {
            get
            {
                var result = CalculationResult?.HeatLossesCoolingDown.ToString("0.##");
                return result ?? "-";
            }
        }
        public string HeatLossesRepiration
        {
            get
            {
                var result = CalculationResult?.HeatLossesRepiration.ToString("0.##");
                return result ?? "-";
            }
        }
        public string Total
        {
            get
            {
                var result = CalculationResult?.Total.ToString("0.##");
                return result ?? "-";
            }
        }
        public Message ResultMsg
        {
            get
            {
                // The arguments alternate text keys and values: section 1, running time, hours
                // unit, section 2, capacity, kW unit and section 3. A space separates each value
                // from its unit key. A new Message is built on every read.
                string messageFormat = "{0}{1} {2}{3}{4} {5}{6}";
                object[] messageArgs =
                {
                    "@cold_room_result_msg_section1",
                    CalculationResult?.RunningTimeInstallation.ToString("0.##") ?? "-",
                    "@unit_hours",
                    "@cold_room_result_msg_section2",
                    CalculationResult?.Capacity.ToString("0.##") ?? "-",
                    "@unit_kw",
                    "@cold_room_result_msg_section3"
                };

                return new Message(messageFormat, messageArgs);
            }
        }
        #endregion
    }
}
