/*
 * Drives the selector pages end to end. Each test opens a page through a home page command, picks
 * a branch, fills its input blocks, executes it and then inspects the result list or message. One
 * test builds a selector directly to isolate the temperature-difference correction from the page
 * input. xUnit makes a new class instance for each test, so each test gets its own home view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Boomerang.Common;
using Boomerang.Model.Device;
using Boomerang.ViewModel;
using Xunit;
using static Boomerang.Tests.Pages;

namespace Boomerang.Tests
{
    public class SelectorTests
    {
        private readonly HomeViewModel _home = Home();

        private static ResultViewModel Found(ViewModelBase output)
        {
            // Fails unless the page produced a result list with at least one device, rather than a
            // message.
            var result = Assert.IsType<ResultViewModel>(output);
            Assert.NotEmpty(result.Devices);
            return result;
        }

        private static float SafetyFactor(SelectorManagerResultDeviceViewModel device)
        {
            // The safety factor is the last parameter of the message attached to each device, and
            // Convert accepts whatever numeric type it is boxed as.
            return Convert.ToSingle(((Message)device.Metadata).Parameters.Last());
        }

        /// <summary>
        /// Picks the compressor inputs: a usage, the first model it offers and weather 2.
        /// </summary>
        private static void Compressor<TUsage>(AutoGenerateSelectorViewModel input, string usageHeader, Func<TUsage, bool> usage)
        {
            // The usage is chosen first, and then the first entry of the model list as it stands
            // after that choice.
            Choose(input, usageHeader, usage);
            List(input, "@compressor_model").SelectedItem = List(input, "@compressor_model").Items.First();
            Choose<WeatherCondition>(input, "@weather_condition", i => i.WeatherConditionId == 2);
        }

        [Fact]
        public void J1_CatalogueLoadsFromTheProgramsOwnResources()
        {
            // The catalogue is loaded before a new repository instance reads it, so the count
            // shows what the load brought in.
            DeviceRepository.LoadMainData();
            Assert.Equal(4, new DeviceRepository().GetRefrigrants().Count());
        }

        [Fact]
        public void J3_EvaporatorByCompressor_FindsDevicesForEveryUsage()
        {
            var page = Open<SelectorManagerViewModel>(_home.ShowNewEvaporatorSelectorCommand);
            var input = Branch(page, "@based_on_compressor");

            // ToList fixes the set of usages before the loop starts making choices on the same
            // input.
            foreach (var usage in List(input, "@evaporator_usage").Items.Select(i => (EvaporatorUsage)i.Contenct).ToList())
            {
                Compressor<EvaporatorUsage>(input, "@evaporator_usage", i => i == usage);
                var result = Found(Execute(page));

                foreach (var device in result.Devices)
                {
                    // Each device, once selected with the specifications tab, must show its own
                    // sheet and not one left over from an earlier selection.
                    result.SelectedDevice = device;
                    result.SelectedTab = result.Tabs.First(i => i.TabId == ResultSheetIndex.Specifications);
                    Assert.Equal(device.DeviceId, Assert.IsType<GeneralResultSheetViewModel>(result.ActiveSheet).Device.DeviceId);
                }
            }
        }

        [Fact]
        public void J4_EvaporatorByCalculation_MatchesInAnyUnitAndRejectsColdTemperatures()
        {
            var page = Open<SelectorManagerViewModel>(_home.ShowNewEvaporatorSelectorCommand);
            var input = Branch(page, "@based_on_calculation");
            Enter(input, "@evaporator_capacity", "10");
            Enter(input, "@evaporating_temp_celsius", "-10");
            Choose<int>(input, "@delta_t_celsius", i => i == 6);
            Choose<FinSpace>(input, "@fin_space", i => i.Space == 6.5f);

            var inKw = Found(Execute(page));
            Assert.All(inKw.Devices, i => Assert.InRange(SafetyFactor(i), 0.95f, 1.4f));

            // 8598.45 kcal/h is the 10 kW from before (1 kW ≈ 859.845 kcal/h), so the same devices
            // must come back in the same order. The number is typed before the unit is switched.
            Enter(input, "@evaporator_capacity", "8598.45");
            var capacity = (ValueInputBlockViewModel)input.DataInputBlocks.First(i => i.Header == "@evaporator_capacity").Content;
            capacity.SelectedUnit = capacity.Units.Cast<CapacityUnit>().First(i => i.UnitName == "@unit_kcal_on_h");
            Assert.Equal(inKw.Devices.Select(i => i.DeviceId), Found(Execute(page)).Devices.Select(i => i.DeviceId));

            // -50 °C is not accepted, so executing gives an error message instead of a result
            // list.
            Enter(input, "@evaporating_temp_celsius", "-50");
            Assert.Equal(MessageType.Error, Assert.IsType<MessageViewModel>(Execute(page)).MessageType);
        }

        [Fact]
        public void J4_EvaporatorByCalculation_DeltaT9CorrectsBetween8And10()
        {
            var refrigrant = new DeviceRepository().GetRefrigrants().First(i => i.RefrigrantId == 1);
            // One 10 kW device, so the safety factor reads the correction for each temperature
            // difference directly.
            float SafetyFactorAt(int deltaT)
            {
                var selector = new FreonAirEvpOnCalcSelector(EvaporatorSelectorType.Evaporator, refrigrant, 10, -10, deltaT)
                {
                    Target = new IDevice[] { new FreonAirEvaporator { DeviceId = 1, NameplateCapacity = 10 } }
                };
                // The ratio range is widened to 0.1–10 so that the single 10 kW device stays in
                // the result whatever correction applies.
                selector.SetValidRatioRange(0.1f, 10f);
                return Convert.ToSingle(((Message)selector.SelectDevice().Single().Metadata).Parameters.Last());
            }

            // 9 K must be interpolated: its factor lies at least 0.1 above that of 8 and at least
            // 0.1 below that of 10, rather than copying either neighbour.
            Assert.InRange(SafetyFactorAt(9), SafetyFactorAt(8) + 0.1f, SafetyFactorAt(10) - 0.1f);
        }

        /// <summary>
        /// Theory data for the three condenser pages. A static data source cannot use the test's
        /// instance field, so it builds its own home page.
        /// </summary>
        public static IEnumerable<object[]> CondenserPages()
        {
            var home = Home();
            yield return new object[] { home.ShowNewHorizontalCondenserSelectorCommand };
            yield return new object[] { home.ShowNewStaticCondenserSelectorCommand };
            yield return new object[] { home.ShowNewBrinotroStaticCondenserSelectorCommand };
        }

        [Theory]
        [MemberData(nameof(CondenserPages))]
        public void J5_J6_J11_CondenserByCompressorAndByCalculation(ICommand show)
        {
            var page = Open<SelectorManagerViewModel>(show);

            // Both branches run on one page in turn, and the calculation branch must still find
            // devices after the compressor branch has executed.
            Compressor<CondenserUsage>(Branch(page, "@based_on_compressor"), "@condenser_usage", i => i.CondenserUsageId == 2);
            Found(Execute(page));

            CondenserCalculation(Branch(page, "@based_on_calculation"));
            Found(Execute(page));
        }

        [Fact]
        public void J7_MultiCircuitEvaporators_ComeFromTheCompressorCount()
        {
            var page = Open<SelectorManagerViewModel>(_home.ShowNewMultiCircuitsEvaporatorSelectorCommand);
            var input = Branch(page, "@based_on_compressor");
            var model = (ComboBoxWithItemCountInputBlockViewModel)List(input, "@compressor_model");
            model.SelectedItem = model.Items.First(i => ((CompressorModel)i.Contenct).Model == "S6F-30.2");
            // The valid counts are read after the model is picked. A count of 4, one of them, must
            // lead to exactly one device with a factor of 1.25.
            Assert.Equal(new[] { 2, 3, 4, 5 }, model.ValidCounts);
            model.Count = 4;

            var device = Assert.Single(Found(Execute(page)).Devices);
            Assert.Equal("HTC-4E2-863", device.DeviceName);
            Assert.Equal(1.25f, SafetyFactor(device));
        }

        [Fact]
        public void J8_J9_EightyFanCondensersByCalculation()
        {
            // Both eighty-fan pages take the same calculation input, and every device found must
            // have a business category ending in 80_FAN.
            foreach (var show in new[] { _home.ShowNewHorizontalCondenser80FanSelectorCommand, _home.ShowNewStaticCondenser80FanSelectorCommand })
            {
                var page = Open<SelectorManagerViewModel>(show);
                CondenserCalculation(Branch(page, "@based_on_calculation"));
                Assert.All(Found(Execute(page)).Devices, i => Assert.EndsWith("80_FAN", i.Device.BusinessCategory));
            }
        }

        [Fact]
        public void J10_BrinotroEvaporatorByCompressorAndByCalculation()
        {
            var page = Open<SelectorManagerViewModel>(_home.ShowNewBrinotroEvaporatorSelectorCommand);

            // Every device found on this page's compressor branch must carry one category.
            Compressor<EvaporatorUsage>(Branch(page, "@based_on_compressor"), "@evaporator_usage", i => i.EvaporatorUsageId == 1);
            Assert.All(Found(Execute(page)).Devices, i => Assert.Equal("ARTEC_EVAPORATOR", i.Device.BusinessCategory));

            // No fin space is chosen on this branch, unlike the general evaporator page, and the
            // calculation must still find devices.
            var input = Branch(page, "@based_on_calculation");
            Enter(input, "@evaporator_capacity", "10");
            Enter(input, "@evaporating_temp_celsius", "-10");
            Choose<int>(input, "@delta_t_celsius", i => i == 6);
            Found(Execute(page));
        }

        [Fact]
        public void J12_HorizontalCondenserSchematicShowsItsBaseType()
        {
            var page = Open<SelectorManagerViewModel>(_home.ShowNewHorizontalCondenserSelectorCommand);
            CondenserCalculation(Branch(page, "@based_on_calculation"));
            var result = Found(Execute(page));

            result.SelectedTab = result.Tabs.First(i => i.Header == "@schematic");
            var schematic = Assert.IsType<SchematicResultSheetViewModel>(result.ActiveSheet);
            // Two schematics are expected, labelled long and short base by the tuple's second
            // item. The first item is a resource path, and the selected pair must be the same
            // object the result hands out.
            Assert.True(schematic.HasMultiSchematics);
            Assert.Equal(new[] { "@long_base", "@short_base" }, schematic.Schematics.Select(i => i.Item2));
            Assert.StartsWith("/model/deviceschematic/", schematic.SelectedSchematic.Item1);
            Assert.Same(schematic.SelectedSchematic, result.GetSchematic());
        }
    }
}
