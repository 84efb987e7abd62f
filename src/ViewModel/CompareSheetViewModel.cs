using Boomerang.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Holds the integer identifiers of the items chosen for comparison, in the order of the result
    /// list, and one row per property of their specifications sheets with a column per item.
    /// </summary>
    public class CompareSheetViewModel : ViewModelBase
    {
        private const int MaximumItemCount = 4;
        private readonly IList<IResultSheet> _resultSheets;
        private readonly Guid _group = Guid.NewGuid();

        public CompareSheetViewModel(IList<IResultSheet> resultSheets)
        {
            _resultSheets = resultSheets;
            CompareItems = new ObservableCollection<int>();
            Rows = new ObservableCollection<CompareRowViewModel>();
        }

        #region Properties

        public ObservableCollection<int> CompareItems { get; private set; }

        /// <summary>
        /// The first row names the devices; each value is the sheet's property, with its unit.
        /// </summary>
        public ObservableCollection<CompareRowViewModel> Rows { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a device at its place in the result list; past four items nothing is added.
        /// </summary>
        public void CheckItem(int deviceId)
        {
            if (CompareItems.Contains(deviceId) || CompareItems.Count == MaximumItemCount)
                return;

            var order = _resultSheets.Select(i => i.Device.DeviceId).Distinct().ToList();
            CompareItems.Insert(CompareItems.Count(i => order.IndexOf(i) < order.IndexOf(deviceId)), deviceId);
            RefreshRows();
        }

        public void UnCheckItem(int deviceId)
        {
            if (CompareItems.Remove(deviceId))
                RefreshRows();
        }

        #endregion

        private void RefreshRows()
        {
            Rows.Clear();
            var sheets = CompareItems.Select(id => _resultSheets.First(i => i.Device.DeviceId == id && i.TabId == ResultSheetIndex.Specifications)).ToList();
            if (sheets.Count == 0)
                return;

            var names = new CompareRowViewModel(_group) { PropertyName = "@model" };
            for (int column = 0; column < sheets.Count; column++)
                names[column] = new ResultSheetPropertyViewModel("@model", string.Empty, sheets[column].Device.DeviceName);
            Rows.Add(names);

            var properties = sheets.Select(i => (i as GeneralResultSheetViewModel)?.Properties.OfType<ResultSheetPropertyViewModel>().ToList() ?? new List<ResultSheetPropertyViewModel>()).ToList();
            for (int index = 0; index < properties.Min(i => i.Count); index++)
            {
                var row = new CompareRowViewModel(_group) { PropertyName = properties[0][index].PropertyName };
                for (int column = 0; column < sheets.Count; column++)
                    row[column] = properties[column][index];
                Rows.Add(row);
            }
        }
    }
}
