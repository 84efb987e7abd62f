/*
 * Selects multi-circuit evaporators by matching stored working conditions to the set compressor
 * model, compressor count and refrigerant, returning each with its safety factor as a message.
 */
using System.Collections.Generic;
using System.Linq;
using Boomerang.Common;

namespace Boomerang.Model.Device
{
    public class FreonAirMultiCircuitsEvpsOnCompSelector : DeviceSelector
    {
        public FreonAirMultiCircuitsEvpsOnCompSelector()
        {
        }

        public CompressorModel Compressor { get; set; }

        public Refrigrant Refrigrant { get; set; }

        public int CompressorCount { get; set; }

        public override IEnumerable<IDeviceResultInfo> SelectDevice()
        {
            // Target is not used; conditions are loaded from the repository on every call.
            var repo = new DeviceRepository();
            var models = repo.GetMultiCircuitsEvaporatorsWorkingConditions();

            var query = models.Where(i =>
                {
                    // Refrigerant id 4 is matched against conditions stored under id 3; Compressor
                    // and Refrigrant must be set.
                    return this.Compressor.CompressorModelID == i.Compressor.CompressorModelID &&
                       this.CompressorCount == i.CompressorCount &&
                       (this.Refrigrant.RefrigrantId == 4 ? 3 : this.Refrigrant.RefrigrantId) ==
                       i.Refrigrant.RefrigrantId;
                });

            // Filtering is deferred until enumeration, so properties changed before then affect
            // the result.
            return
                query.Select(
                    i =>
                    new DeviceResultInfo(
                        i.Device, new Message("{0} = {1:0.##}", "@safety_factor", i.SafetyFactor)));
        }
    }
}
