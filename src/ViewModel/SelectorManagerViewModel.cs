/*
 * Runs a selection and shows its outcome: the selector given through SetSelector does the work,
 * and Output becomes a message or a ResultViewModel depending on the sign of the value Excecute
 * returns. The print command is enabled only when the output is a result with a selected device
 * whose business category differs from "MULTI_CIRCUITS_EVAPORATORS", and it hands that device and
 * its schematic to the print page.
 */
#region

using System.Windows;
using System.Windows.Input;
using Boomerang.Model.Device;
using Boomerang.ViewModel.Commands;

#endregion

namespace Boomerang.ViewModel
{
    public class SelectorManagerViewModel : ViewModelBase
    {
        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private SelectorInputViewModel _selector;
        public SelectorInputViewModel Selector
        {
            get { return _selector; }
            private set
            {
                _selector = value;
                OnPropertyChanged(nameof(Selector));
            }
        }

        private ViewModelBase _output;
        public ViewModelBase Output
        {
            get { return _output; }
            set
            {
                _output = value;
                OnPropertyChanged(nameof(Output));
            }
        }

        public ICommand ExecuteCommand { get; set; }

        public ICommand ShowHomePageCommand { get; set; }

        public ICommand ShowPrintPageCommand { get; set; }

        public SelectorManagerViewModel()
        {
            ExecuteCommand = new ActionCommand(Execute);
            ShowHomePageCommand = new ActionCommand(ShowHomePage);
            // The same condition is checked again inside ShowPrintPage, so calling Execute
            // directly without CanExecute still cannot navigate to printing.
            ShowPrintPageCommand = new ActionCommand(
                () => Output is ResultViewModel && ((Output as ResultViewModel).SelectedDevice != null) && (Output as ResultViewModel).SelectedDevice.Device.BusinessCategory != "MULTI_CIRCUITS_EVAPORATORS",
                                  ShowPrintPage);

            // Show this message on startup.
            Output = new MessageViewModel(MessageType.Info, "@msg_input_data");
        }

        /// <summary>
        /// Selector must have been set through SetSelector first; while it is null this throws
        /// NullReferenceException. A negative return shows the validation error, zero a not-found
        /// message, and a positive value the results with their sheets.
        /// </summary>
        private void Execute()
        {
            int exeResult = Selector.Excecute();
            if (exeResult < 0)
            {
                Output = new MessageViewModel(MessageType.Error, "@error_data_validation", Selector.ErrorMessage);
            }
            else if (exeResult == 0)
            {
                Output = new MessageViewModel(MessageType.ResultNotFound, "@msg_result_not_fount");
            }
            else if (exeResult > 0)
            {
                Output = new ResultViewModel(Selector.Results, Selector.ResultSheets);
            }
        }

        private void ShowHomePage()
        {
            CommonViewModel.Current.NavigateToPage("Home", null, false);
        }
        private void ShowPrintPage()
        {
            if (Output is ResultViewModel && ((Output as ResultViewModel).SelectedDevice != null) && (Output as ResultViewModel).SelectedDevice.Device.BusinessCategory != "MULTI_CIRCUITS_EVAPORATORS")
            {
                ResultViewModel result = Output as ResultViewModel;
                // CallerPage is read from ActivePageName while the current page is still active,
                // because the PrintViewModel is built before NavigateToPage is called.
                CommonViewModel.Current.NavigateToPage("Print", new PrintViewModel(result.SelectedDevice.Device, result.GetSchematic()) { CallerPage = CommonViewModel.Current.ActivePageName }, false);
            }
        }

        public void SetSelector(SelectorInputViewModel selector)
        {
            Selector = selector;
        }
    }
}
