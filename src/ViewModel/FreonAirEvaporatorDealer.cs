/*
 * Turns device result entries for freon air evaporators into result sheets for display. For each
 * entry it builds a specifications sheet and a technical data sheet. It adds a third, schematic
 * sheet only when the device repository returns schematics for that device name. Missing nullable
 * values become empty strings, so every row is added whether or not the device has that value. The
 * sheets come back in one flat list, in input order, as specifications, technical data, then any
 * schematic sheet for each device.
 */
using System.Collections.Generic;
using System.Linq;
using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public class FreonAirEvaporatorDealer : IDeviceDealer
    {
        /// <summary>
        /// Builds the whole list before returning rather than yielding sheets lazily; an empty
        /// input gives an empty list. For example, two devices where only the second has schematics
        /// give five sheets: spec, tech, spec, tech, schematic.
        /// </summary>
        public IEnumerable <IResultSheet> GetResultSheets(IEnumerable <IDeviceResultInfo> resultInfo)
        {
            var results = new List <IResultSheet>();
            foreach (var resultInfoItem in resultInfo)
            {
                // Each entry's Device must be a FreonAirEvaporator: the as cast gives null for any
                // other type, and the member reads below would then throw.
                var device      = resultInfoItem.Device  as FreonAirEvaporator;
                var resultSheet = new GeneralResultSheetViewModel(ResultSheetIndex.Specifications, "@specifications", device);
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@nominal_capacity", "@unit_kw", device.NameplateCapacity.ToString()));
                // Each row pairs a label key and a unit key with the value's string form, or an
                // empty string when the nullable has no value; NameplateCapacity above is shown
                // without such a check.
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@surface", "@unit_m2", device.Surface.HasValue ? device.Surface.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@circuit_vol", "@unit_liter", device.CicuitVol.HasValue ? device.CicuitVol.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@no_of_fans", string.Empty, device.NoOfFans.HasValue ? device.NoOfFans.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@fan_diameter", "@unit_cm", device.FanDiameter.HasValue ? device.FanDiameter.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@air_flow", "@unit_m3_on_h", device.AirFlow.HasValue ? device.AirFlow.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@air_throw", "@unit_m", device.AirThrow.HasValue ? device.AirThrow.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@fin_space", "@unit_mm", device.FinSpace.HasValue ? device.FinSpace.ToString() : string.Empty));
                // Inlet and Outlet are tested against null rather than HasValue, so the same empty
                // string fallback covers them.
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@inlet", "@unit_inch", device.Inlet != null ? device.Inlet.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@outlet", "@unit_inch", device.Outlet != null ? device.Outlet.ToString() : string.Empty));
                resultSheet.Properties.Add(new ResultSheetPropertyViewModel("@weight", "@unit_kg", device.Weight.HasValue ? device.Weight.ToString() : string.Empty));
                resultSheet.FooterNote = "@evaporator_nominal_capacity_tip";
                results.Add(resultSheet);
                // The technical data sheet uses index 2 and the schematic sheet index 3, while the
                // first sheet uses the ResultSheetIndex.Specifications constant.
                var resultSheetDetail = new GeneralResultSheetViewModel(2, "@technical_data", device);
                // Group rows act as section headers, so the voltage, current and power keys can
                // repeat under the fan and defrost groups with different values.
                resultSheetDetail.Properties.Add(new ResultSheetPropertyGroupViewModel("@fan_specifications"));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@speed", "@unit_rpm", device.FanSpeed.HasValue ? device.FanSpeed.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@ip", string.Empty, device.FanIp.HasValue ? device.FanIp.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@voltage", "@unit_v", device.FanVoltage.HasValue ? device.FanVoltage.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@frequency", "@unit_hz", device.FanFrequency.HasValue ? device.FanFrequency.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@current", "@unit_a", device.FanCurrent.HasValue ? device.FanCurrent.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@power", "@unit_kw", device.FanPower.HasValue ? device.FanPower.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyGroupViewModel("@defrost"));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@voltage", "@unit_v", device.DefrostVoltage.HasValue ? device.DefrostVoltage.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@current", "@unit_a", device.DefrostCurrent.HasValue ? device.DefrostCurrent.ToString() : string.Empty));
                resultSheetDetail.Properties.Add(new ResultSheetPropertyViewModel("@power", "@unit_kw", device.DefrostPower.HasValue ? device.DefrostPower.ToString() : string.Empty));
                results.Add(resultSheetDetail);
                // A new repository is created for every device, and schematics are sorted by the
                // tuple's Item2 so that display order and the default selection are predictable.
                var schematics = new DeviceRepository().GetDeviceSchematics(device.DeviceName).OrderBy(i => i.Item2).ToList();
                if (schematics.Count > 0)
                {
                    // The sheet is added to results before it is filled; since the list holds the
                    // same object, the schematics added below still appear in the returned sheet.
                    var schematicResultSheet = new SchematicResultSheetViewModel(3, "@schematic", device);
                    results.Add(schematicResultSheet);
                    foreach (var schematic in schematics)
                    {
                        schematicResultSheet.Schematics.Add(schematic);
                    }
                    // Selects the schematic with the lowest Item2; the Count check above ensures
                    // that this is never null here.
                    schematicResultSheet.SelectedSchematic = schematicResultSheet.Schematics.FirstOrDefault();
                }
            }
            return results;
        }
    }
}
