/*
 * Exercises the cold room screen through its view model, and the calculator directly. Each test
 * gets a fresh ColdRoomViewModel opened from the home page's command, since xUnit builds a new
 * class instance per test. The helpers pick list items by their content, run CalculateCommand, and
 * assert whether Output became a result or an error view model before returning its data.
 */
using System.Linq;
using Boomerang.Common;
using Boomerang.Model.Device;
using Boomerang.ViewModel;
using Xunit;
using static Boomerang.Tests.Pages;

namespace Boomerang.Tests
{
    public class ColdRoomTests
    {
        private readonly ColdRoomViewModel _room = Open<ColdRoomViewModel>(Home().ShowNewColdRoomCommand);

        private static ListItemViewModel Item<T>(System.Collections.Generic.IEnumerable<ListItemViewModel> items, System.Func<T, bool> match)
        {
            // Contenct holds the model object. First fails the test when no item matches, for
            // example a usage id missing from the data.
            return items.First(i => match((T)i.Contenct));
        }

        private ColdRoomCalculationResult Calculated()
        {
            _room.CalculateCommand.Execute(null);
            return Assert.IsType<ColdRoomResultViewModel>(_room.Output).CalculationResult;
        }

        private string[] Errors()
        {
            _room.CalculateCommand.Execute(null);
            // Errors are flattened to their string parameters in order, so a blank height reads as
            // the field key followed by the message key.
            return Assert.IsType<ColdRoomErrorViewModel>(_room.Output).Errors.SelectMany(i => i.Parameters).OfType<string>().ToArray();
        }

        [Fact]
        public void J15_SimpleInput_AddsTheLossesAndAsksForWhatTheUsageNeeds()
        {
            _room.Input = _room.SimpleInput;
            var input = _room.SimpleInput;
            input.ColdRoomUsage = Item<ColdRoomUsage>(input.ColdRoomUsages, i => i.ColdRoomUsageId == 4);
            input.OutsideTemp = "35";
            input.Length = "5";
            input.Width = "4";
            input.Height = "3";
            // 5 × 4 × 3 gives 60, the second message parameter, as a double.
            Assert.Equal(60d, input.VolumeMsg.Parameters.ElementAt(1));

            var result = Calculated();
            Assert.Equal(result.TransmissionLosses + result.VentilationLosses + result.OtherHeatLosses + result.HeatLossesCoolingDown + result.HeatLossesRepiration, result.Total, 9);
            // Capacity is Total × 24 / 18, so a total of 9 gives 12.
            Assert.Equal(result.Total * 24 / 18, result.Capacity, 9);
            Assert.True(result.HeatLossesRepiration > 0);

            input.ColdRoomUsage = Item<ColdRoomUsage>(input.ColdRoomUsages, i => i.ColdRoomUsageId == 5);
            Assert.True(input.IsVisibleStorageQuantity);
            // Usage 5 asks for a storage quantity, and until one is given, calculating fails with
            // that field's key.
            Assert.Contains("@entrance_load_volume", Errors());
            input.StorageQuantity = "2000";
            Assert.True(Calculated().HeatLossesCoolingDown > 0);

            input.Height = "";
            Assert.Equal(new[] { "@height", "@error_enter_value" }, Errors());
        }

        [Fact]
        public void J15_AdvancedInput_HelpersFillTheFormAndTheRoomIsChecked()
        {
            // The advanced form is filled through its text properties, as the user would type
            // them.
            var input = _room.AdvancedInput;
            input.RoomTemp = "0";
            input.RunningTimeInstallation = "18";
            input.Length = "5";
            input.Width = "4";
            input.Height = "3";
            input.IsolationMaterialThickness = "100";
            input.FloorIsolationMaterialThickness = "50";
            input.FansPower = "250";
            input.FansPowerWorkingTime = "20";
            input.Illumination = "1000";
            input.IlluminationWorkingTime = "8";
            input.Persons = "2";
            input.PersonsWorkingTime = "8";
            input.Forklifts = "0";
            input.ForkliftsWorkingTime = "0";
            input.ElectricDefrost = true;
            input.ElectricDefrostHeatersPower = "3000";
            input.ElectricDefrostPerDay = "4";
            input.ElectricDefrostTime = "30";
            input.EnteringTemp = "20";
            input.CoolDownTime = "18";

            input.City = Item<City>(input.Cities, i => i.TitleKey == "@ahvaz");
            input.Month = Item<Month>(input.Months, i => i.MonthId == 5);
            Assert.Equal(50, input.CityMaximumTempMsg.Parameters.ElementAt(1));
            // The command copies the city's maximum for the month into OutsideTemp as text, and
            // its difference from room temperature 0 becomes 50.
            input.SetCityMaximumTempCommand.Execute(null);
            Assert.Equal("50", input.OutsideTemp);
            Assert.Equal(50, input.InsideOutsideTempDifferenceMsg.Parameters.ElementAt(1));

            input.StoredProductCategory = Item<StoredProductCategory>(input.StoredProductCategories, i => i.TitleKey == "@fruits");
            // Choosing a category narrows the product list to items whose category is that same
            // instance.
            Assert.All(input.StoredProducts, i => Assert.Same(input.StoredProductCategory.Contenct, ((StoredProduct)i.Contenct).StoredProductCategory));
            input.StoredProduct = Item<StoredProduct>(input.StoredProducts, i => i.TitleKey == "@apple");
            input.SetRecommendedStorageQuantityCommand.Execute(null);
            input.SetRecommendedStorageTempCommand.Execute(null);
            // For apples, the recommended commands fill quantity 15000, stock shift 1500 and final
            // temperature 0.
            Assert.Equal("15000", input.StorageQuantity);
            Assert.Equal("1500", input.StockShift);
            Assert.Equal("0", input.FinalTemp);

            var result = Calculated();
            Assert.Equal(result.Total * 24 / 18, result.Capacity, 9);

            input.FinalTemp = "-5";
            // A final temperature of -5 in a room at 0 gives only this one error.
            Assert.Equal(new[] { "@error_final_room_temp" }, Errors());
        }

        [Fact]
        public void CoolDown_UsesTheHeatCapacityOfEachSideOfSolidification()
        {
            // 3600 kg a day cooled in one hour, so each term reads directly in kW per kJ/kg.
            var product = new StoredProduct { TemperatureSolidification = -2, HeatCapacityBeforeSolidification = 3, HeatCapacityAfterSolidification = 2, SolidificationHeat = 200, RespirationHeat = 1 };
            // Builds a 1 m³ room in which only the entering and final temperatures vary. It
            // returns the cool-down loss and passes out the respiration loss.
            double CoolDown(double entering, double final, out double respiration)
            {
                var room = new ColdRoom
                {
                    RoomTemp = -20, OutsideTemp = 30, VentilationLossFactor = new VentilationLossFactor { Ratio = 1 }, RunningTimeInstallation = 20,
                    Length = 1, Width = 1, Height = 1, IsolationMaterial = new IsolationMaterial { KValue = 0.02 }, IsolationThickness = 100,
                    StoredProduct = product, StockShift = 3600, EnteringTemp = entering, CoolDownAndCongelationTime = 1, FinalTemp = final
                };
                var result = ColdRoomCalculator.Calculate(room);
                respiration = result.HeatLossesRepiration;
                return result.HeatLossesCoolingDown;
            }

            // Entirely above -2: 3 × 10 = 30.
            Assert.Equal(3 * (10 - 0), CoolDown(10, 0, out var above), 9);
            // Entirely below -2: 2 × 13 = 26.
            Assert.Equal(2 * (-5 - -18), CoolDown(-5, -18, out var below), 9);
            // Through solidification: 3 × 12 + 2 × 16 + 200 = 268.
            Assert.Equal(3 * (10 - -2) + 2 * (-2 - -18) + 200, CoolDown(10, -18, out var through), 9);
            // In these cases, respiration heat of 1 appears when the product enters above -2, and
            // is 0 when it enters already below it.
            Assert.Equal(new[] { 1d, 0d, 1d }, new[] { above, below, through });
        }
    }
}
