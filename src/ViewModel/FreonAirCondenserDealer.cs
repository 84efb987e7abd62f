/*
 * Turns selected condenser results into the tabs shown for each device. GetResultSheets walks the
 * results in order and builds a specifications sheet and a technical sheet for each device. When
 * the repository has schematics for the device name, it also adds a schematic sheet, and all
 * sheets go into one flat list. Each sheet carries its device, and each property row carries a
 * label key, a unit key and a display string.
 */
using System.Collections.Generic;
using System.Linq;
using Boomerang.Common;
using Boomerang.Model.Device;


namespace Boomerang.ViewModel
{
    public class FreonAirCondenserDealer : IDeviceDealer
    {
        #region IDeviceDealer Members

        /// <summary>
        /// Returns two or three sheets per result, so three devices yield six to nine sheets, and
        /// an empty result set yields an empty list.
        /// </summary>
        public IEnumerable<IResultSheet> GetResultSheets(IEnumerable<IDeviceResultInfo> resultInfo)
        {
            var sheets = new List<IResultSheet>();
            foreach (var item in resultInfo)
            {
                // Every row below reads its values from the device through this cast.
                var device = item.Device as FreonAirCondenser;
                /////////// Add Specification tab
                var specificationSheet = new GeneralResultSheetViewModel(ResultSheetIndex.Specifications, "@specifications", device);
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@nominal_capacity", "@unit_kw", device.NameplateCapacity.ToString()));
                // A missing optional value becomes an empty string, so the row keeps its label and
                // unit but shows no value; nominal capacity is written without such a check.
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@surface", "@unit_m2", device.Surface.HasValue ? device.Surface.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@circuit_vol", "@unit_liter", device.CicuitVol.HasValue ? device.CicuitVol.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@no_of_fans", "", device.NoOfFans.HasValue ? device.NoOfFans.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@fan_diameter", "@unit_cm", device.FanDiameter.HasValue ? device.FanDiameter.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@air_flow", "@unit_m3_on_h", device.AirFlow.HasValue ? device.AirFlow.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@fin_space", "@unit_mm", device.FinSpace.HasValue ? device.FinSpace.ToString() : string.Empty));
                // Inlet and outlet are checked against null rather than HasValue and are shown
                // through their own ToString.
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@inlet", "@unit_inch", device.Inlet != null ? device.Inlet.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@outlet", "@unit_inch", device.Outlet != null ? device.Outlet.ToString() : string.Empty));
                specificationSheet.Properties.Add(new ResultSheetPropertyViewModel("@weight", "@unit_kg", device.Weight.HasValue ? device.Weight.ToString() : string.Empty));
                specificationSheet.FooterNote = "@condenser_nominal_capacity_tip";
                sheets.Add(specificationSheet);
                /////////// Add Technical tab
                var technicalSheet = new GeneralResultSheetViewModel(2, "@technical_data", device);
                // Group rows sit in sequence with the properties, so each group header comes just
                // before the rows that follow it, up to the next group.
                technicalSheet.Properties.Add(new ResultSheetPropertyGroupViewModel("@fan_specifications"));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@speed", "@unit_rpm", device.FanSpeed.HasValue ? device.FanSpeed.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@ip", "", device.FanIp.HasValue ? device.FanIp.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@voltage", "@unit_v", device.FanVoltage.HasValue ? device.FanVoltage.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@frequency", "@unit_hz", device.FanFrequency.HasValue ? device.FanFrequency.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@current", "@unit_a", device.FanCurrent.HasValue ? device.FanCurrent.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@power", "@unit_kw", device.FanPower.HasValue ? device.FanPower.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyGroupViewModel("@connections"));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@liquid_receiver_inlet", "@unit_inch", device.ConnectionsLiquidRecieverInlet != null ? device.ConnectionsLiquidRecieverInlet.ToString() : string.Empty));
                technicalSheet.Properties.Add(new ResultSheetPropertyViewModel("@liquid_receiver_outlet", "@unit_inch", device.ConnectionsLiquidRecieverOutlet != null ? device.ConnectionsLiquidRecieverOutlet.ToString() : string.Empty));
                sheets.Add(technicalSheet);
                /////////// Add Schematic tab
                var schematics = new DeviceRepository().GetDeviceSchematics(device.DeviceName).OrderBy(i => i.Item2).ToList();
                // With no schematics the tab is left out, so that device gets only two sheets.
                if (schematics.Count > 0)
                {
                    var schematicSheet = new SchematicResultSheetViewModel(3, "@schematic", device);
                    // The sheet is added to the list before its schematics are filled in; because
                    // the list holds the same object, it sees the filled collection.
                    sheets.Add(schematicSheet);
                    foreach (var schematic in schematics) schematicSheet.Schematics.Add(schematic);
                    schematicSheet.SelectedSchematic = schematicSheet.Schematics.FirstOrDefault();
                }
            }

            return sheets;
        }

        #endregion
    }
}
