using System;
using System.Linq;
using Boomerang.Model.Device;
using Boomerang.ViewModel;
using Xunit;
using static Boomerang.Tests.Pages;

namespace Boomerang.Tests
{
    public class CompareTests : IDisposable
    {
        public void Dispose()
        {
            DropResults();
        }

        private static object[] Column(CompareSheetViewModel sheet, string property, int column)
        {
            return new[] { "@model", property }.Select(name => ((ResultSheetPropertyViewModel)sheet.Rows.First(i => i.PropertyName == name)[column]).PropertyValue).ToArray();
        }

        [Fact]
        public void J13_CompareFollowsTheCheckedDevices_AlsoAfterASecondSearch()
        {
            var page = Open<SelectorManagerViewModel>(Home().ShowNewEvaporatorSelectorCommand);
            var input = Branch(page, "@based_on_calculation");
            Enter(input, "@evaporator_capacity", "10");
            Enter(input, "@evaporating_temp_celsius", "-10");
            Choose<int>(input, "@delta_t_celsius", i => i == 6);
            Choose<FinSpace>(input, "@fin_space", i => i.Space == 6.5f);

            for (int search = 0; search < 2; search++)
            {
                var result = Assert.IsType<ResultViewModel>(Execute(page));
                var devices = result.Devices;
                Assert.True(devices.Count >= 5);
                result.IsCompareMode = true;
                var sheet = Assert.IsType<CompareSheetViewModel>(result.ActiveSheet);
                Assert.Equal(devices.Take(4).Select(i => i.DeviceId), sheet.CompareItems);
                // The device names, then the eleven properties of an evaporator's specifications.
                Assert.Equal(12, sheet.Rows.Count);
                Assert.False(devices[4].IsEnabledInCompareMode);

                devices[1].IsSelectedInCompareMode = false;
                Assert.True(devices[4].IsEnabledInCompareMode);
                devices[4].IsSelectedInCompareMode = true;

                Assert.Equal(new[] { 0, 2, 3, 4 }.Select(i => devices[i].DeviceId), sheet.CompareItems);
                var fifth = (FreonAirEvaporator)devices[4].Device;
                Assert.Equal(new object[] { fifth.DeviceName, fifth.NameplateCapacity.ToString() }, Column(sheet, "@nominal_capacity", 3));
                Assert.False(devices[1].IsEnabledInCompareMode);
            }
        }
    }
}
