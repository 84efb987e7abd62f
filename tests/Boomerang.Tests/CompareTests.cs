using System.Linq;
using Boomerang.Model.Device;
using Boomerang.ViewModel;
using Xunit;
using static Boomerang.Tests.Pages;

namespace Boomerang.Tests
{
    public class CompareTests
    {
        private static ResultViewModel SearchEvaporators(SelectorManagerViewModel page)
        {
            var input = Branch(page, "@based_on_calculation");
            Enter(input, "@evaporator_capacity", "10");
            Enter(input, "@evaporating_temp_celsius", "-10");
            Choose<int>(input, "@delta_t_celsius", i => i == 6);
            Choose<FinSpace>(input, "@fin_space", i => i.Space == 6.5f);
            return Assert.IsType<ResultViewModel>(Execute(page));
        }

        /// <summary>
        /// The devices at these places in the list are the checked ones; once four are checked only
        /// they can be changed; the rows follow the list's compare mode, and in compare mode the
        /// compare sheet shows the checked devices in list order.
        /// </summary>
        private static void Checked(ResultViewModel result, params int[] places)
        {
            var all = Enumerable.Range(0, result.Devices.Count).ToList();
            Assert.Equal(places, all.Where(i => result.Devices[i].IsSelectedInCompareMode));
            Assert.Equal(all.Where(i => places.Length < 4 || places.Contains(i)), all.Where(i => result.Devices[i].IsEnabledInCompareMode));
            Assert.All(result.Devices, i => Assert.Equal(result.IsCompareMode, i.IsCompareMode));
            if (result.IsCompareMode)
                Assert.Equal(places.Select(i => result.Devices[i].DeviceId), Assert.IsType<CompareSheetViewModel>(result.ActiveSheet).CompareItems);
        }

        private static object[] Column(CompareSheetViewModel sheet, string property, int column)
        {
            return new[] { "@model", property }.Select(name => ((ResultSheetPropertyViewModel)sheet.Rows.First(i => i.PropertyName == name)[column]).PropertyValue).ToArray();
        }

        [Fact]
        public void J13_CompareFollowsTheCheckedDevicesOfEachList_ThroughASession()
        {
            var home = Home();
            var evaporators = Open<SelectorManagerViewModel>(home.ShowNewEvaporatorSelectorCommand);
            var first = SearchEvaporators(evaporators);
            Checked(first, 0, 1, 2, 3);
            first.IsCompareMode = true;
            var sheet = Assert.IsType<CompareSheetViewModel>(first.ActiveSheet);
            // The device names, then the eleven properties of an evaporator's specifications.
            Assert.Equal(12, sheet.Rows.Count);
            first.Devices[1].IsSelectedInCompareMode = false;
            Checked(first, 0, 2, 3);
            first.Devices[4].IsSelectedInCompareMode = true;
            Checked(first, 0, 2, 3, 4);
            var fifth = (FreonAirEvaporator)first.Devices[4].Device;
            Assert.Equal(new object[] { fifth.DeviceName, fifth.NameplateCapacity.ToString() }, Column(sheet, "@nominal_capacity", 3));
            first.SelectedDevice = first.Devices[2];
            Assert.Same(sheet, first.ActiveSheet);

            // Another page's list (two condensers) starts as a plain list, whatever the first does.
            var condensers = Open<SelectorManagerViewModel>(home.ShowNewHorizontalCondenserSelectorCommand);
            CondenserCalculation(Branch(condensers, "@based_on_calculation"));
            var second = Assert.IsType<ResultViewModel>(Execute(condensers));
            Checked(second, 0, 1);
            second.IsCompareMode = true;
            second.Devices[0].IsSelectedInCompareMode = false;
            Checked(second, 1);

            // "New" replaces the evaporator page and its list.
            var third = SearchEvaporators(Open<SelectorManagerViewModel>(home.ShowNewEvaporatorSelectorCommand));
            Checked(third, 0, 1, 2, 3);
            third.IsCompareMode = true;
            third.Devices[3].IsSelectedInCompareMode = false;
            Checked(third, 0, 1, 2);

            // "Last" goes back to each list as it was left, still in compare mode.
            Assert.Same(condensers, Open<SelectorManagerViewModel>(home.ShowLastHorizontalCondenserSelectorCommand));
            second.SelectedDevice = second.Devices[1];
            Checked(second, 1);
            Assert.Same(third, Open<SelectorManagerViewModel>(home.ShowLastEvaporatorSelectorCommand).Output);
            Checked(third, 0, 1, 2);
            third.Devices[4].IsSelectedInCompareMode = true;
            third.SelectedDevice = third.Devices[4];
            Checked(third, 0, 1, 2, 4);
        }
    }
}
