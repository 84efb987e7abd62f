using Boomerang.Common;
using Boomerang.Model.Device;
using System.Collections.ObjectModel;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Base for selector screens whose input blocks are built in code. The collection is created
    /// once, and derived classes fill it.
    /// </summary>
    public abstract class AutoGenerateSelectorViewModel : SelectorInputViewModel
    {
        public AutoGenerateSelectorViewModel()
        {
            DataInputBlocks = new ObservableCollection<ExpanderDataInputBlockViewModel>();
        }

        public ObservableCollection<ExpanderDataInputBlockViewModel> DataInputBlocks { get; private set; }
    }
}
