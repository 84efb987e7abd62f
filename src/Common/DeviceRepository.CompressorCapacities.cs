/*
 * Builds the evaporator and condenser compressor-capacity lists from two tab-separated data files,
 * which are read as dynamic rows. Each row's id cells are converted to int and then matched to
 * loaded objects through GetCompressorModels, GetRefrigrants, GetWeatherConditions and the
 * matching usage list. Its capacity is converted to float. The two methods differ only in the data
 * file, the usage column and the usage list searched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Boomerang.Model.Device;
using Boomerang.Model.Utility;

namespace Boomerang.Common
{
    public partial class DeviceRepository
    {
        /// <summary>
        /// One record per row of the "EvpCompressorCapacity" data file, linked by id to its
        /// compressor model, refrigerant, evaporator usage and weather condition; an unknown id
        /// throws and stops the load.
        /// </summary>
        private IEnumerable<EvpCompressorCapacity> getEvpCompressorCapacities()
        {
            // The list is filled eagerly, so every lookup has run, and any bad row has thrown,
            // before the caller sees a result.
            var returnItems = new List<EvpCompressorCapacity>();

            // Column names come from the file's header line and must match the member names read
            // from i exactly.
            foreach (dynamic i in new TextDataReader<dynamic>(GetSelectorDataFile("EvpCompressorCapacity")).GetRawData())
            {
                // An empty cell, or one missing from a short row, arrives as null, which
                // Convert.ChangeType cannot make an int, so such a row throws. An absent column
                // throws when its member is read.
                int compressorModelId = Convert.ChangeType(i.CompressorModelID, typeof(int), CultureInfo.InvariantCulture);
                int refrigrantId = Convert.ChangeType(i.RefrigrantId, typeof(int), CultureInfo.InvariantCulture);
                int evaporatorUsageId = Convert.ChangeType(i.EvaporatorUsageId, typeof(int), CultureInfo.InvariantCulture);
                int weatherConditionId = Convert.ChangeType(i.WeatherConditionId, typeof(int), CultureInfo.InvariantCulture);

                // First throws when no loaded item has the id, which stops the whole load; for
                // example, a CompressorModelID of 7 with no model 7.
                returnItems.Add(new EvpCompressorCapacity
                {
                    EvpCompressorCapacityId = Convert.ChangeType(i.Id, typeof(int), CultureInfo.InvariantCulture),
                    CompressorModel = GetCompressorModels().First(m => m.CompressorModelID == compressorModelId),
                    Refrigrant = GetRefrigrants().First(r => r.RefrigrantId == refrigrantId),
                    EvaporatorUsage = GetEvaporatorUsages().First(u => u.EvaporatorUsageId == evaporatorUsageId),
                    WeatherCondition = GetWeatherConditions().First(w => w.WeatherConditionId == weatherConditionId),
                    Capacity = Convert.ChangeType(i.Capacity, typeof(float), CultureInfo.InvariantCulture)
                });
            }

            return returnItems;
        }

        /// <summary>
        /// The condenser counterpart, read from the "CndCompressorCapacity" data file.
        /// </summary>
        private IEnumerable<CndCompressorCapacity> getCndCompressorCapacities()
        {
            var returnItems = new List<CndCompressorCapacity>();

            foreach (dynamic i in new TextDataReader<dynamic>(GetSelectorDataFile("CndCompressorCapacity")).GetRawData())
            {
                int compressorModelId = Convert.ChangeType(i.CompressorModelID, typeof(int), CultureInfo.InvariantCulture);
                int refrigrantId = Convert.ChangeType(i.RefrigrantId, typeof(int), CultureInfo.InvariantCulture);
                // Only this usage column and the usage list it is matched against differ from the
                // evaporator loader.
                int condenserUsageId = Convert.ChangeType(i.CondenserUsageId, typeof(int), CultureInfo.InvariantCulture);
                int weatherConditionId = Convert.ChangeType(i.WeatherConditionId, typeof(int), CultureInfo.InvariantCulture);

                // Capacity, like the ids, uses the invariant culture, so "12.5" reads the same
                // under a culture that writes decimal commas.
                returnItems.Add(new CndCompressorCapacity
                {
                    CndCompressorCapacityId = Convert.ChangeType(i.Id, typeof(int), CultureInfo.InvariantCulture),
                    CompressorModel = GetCompressorModels().First(m => m.CompressorModelID == compressorModelId),
                    Refrigrant = GetRefrigrants().First(r => r.RefrigrantId == refrigrantId),
                    CondenserUsage = GetCondenserUsages().First(u => u.CondenserUsageId == condenserUsageId),
                    WeatherCondition = GetWeatherConditions().First(w => w.WeatherConditionId == weatherConditionId),
                    Capacity = Convert.ChangeType(i.Capacity, typeof(float), CultureInfo.InvariantCulture)
                });
            }

            return returnItems;
        }
    }
}
