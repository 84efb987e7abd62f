using Boomerang.Common;
using Boomerang.Model.Device;
using System.Collections.ObjectModel;
using System.Linq;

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

        /// <summary>
        /// True when no input block carries an error; Excecute does the checking itself.
        /// </summary>
        protected override bool Validation()
        {
            return DataInputBlocks.All(i => !i.HasError);
        }
    }
}
