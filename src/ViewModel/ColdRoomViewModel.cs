/*
 * Coordinates the cold-room calculator page. It owns a simple and an advanced input, both given
 * this view model, and exposes a single result pane in Output. Input starts as the advanced input
 * and Output as an empty message pane. Calculate runs the current input and replaces Output with
 * either a result or the error list. The print command is enabled only while Output holds a
 * result, and the print page takes its room from the input that produced that result.
 */
using Boomerang.Model.Device;
using Boomerang.ViewModel.Commands;
using System.Windows.Input;

namespace Boomerang.ViewModel
{
    public class ColdRoomViewModel : CalculatorViewModel
    {
        #region Fields

        /// <summary>
        /// Both inputs are created once and live as long as this view model, so each keeps its
        /// entries whatever Input points to.
        /// </summary>
        private readonly ColdRoomSimpleInputViewModel _simpleInput;
        private readonly ColdRoomAdvancedInputViewModel _advancedInput;
        private ViewModelBase _output;

        #endregion

        public ColdRoomViewModel()
        {
            _simpleInput = new ColdRoomSimpleInputViewModel(this);
            _advancedInput = new ColdRoomAdvancedInputViewModel(this);

            Input = AdvancedInput;
            Output = new ColdRoomMessageViewModel();

            ShowHomePageCommand = new ActionCommand(ShowHomePage);
            // The can-execute test allows printing only while Output is a result view model.
            ShowPrintPageCommand = new ActionCommand(() => Output is ColdRoomResultViewModel, ShowPrintPage);
            CalculateCommand = new ActionCommand(Calculate);
        }

        #region Properties

        public ColdRoomSimpleInputViewModel SimpleInput { get { return _simpleInput; } }
        public ColdRoomAdvancedInputViewModel AdvancedInput { get { return _advancedInput; } }

        public ViewModelBase Output
        {
            get { return _output; }
            set
            {
                // Raising PropertyChanged lets the view swap panes.
                _output = value;
                OnPropertyChanged("Output");
            }
        }

        public string ProjectRef { get; set; }

        #endregion

        #region Commands
        public ICommand ShowHomePageCommand { get; set; }
        public ICommand ShowPrintPageCommand { get; set; }
        public ICommand CalculateCommand { get; set; }
        #endregion

        #region Private Methods
        private void ShowHomePage()
        {
            CommonViewModel.Current.NavigateToPage("Home");
        }
        private void ShowPrintPage()
        {
            if (Output is ColdRoomResultViewModel)
            {
                // Stores the current page name so the print page's Back command returns here. The
                // room is the one of the input that gave the result, though the user may have
                // switched inputs since.
                var printPage = new ColdRoomPrintViewModel()
                {
                    CallerPage = CommonViewModel.Current.ActivePageName,
                    ProjectRef = ProjectRef,
                    ColdRoom = ((ColdRoomResultViewModel)Output).SimpleCalculationWarning ? SimpleInput.ColdRoom : AdvancedInput.ColdRoom,
                    CalculationResult = Output as ColdRoomResultViewModel
                };
                CommonViewModel.Current.NavigateToPage("ColdRoomPrint", printPage);
            }
        }
        private void Calculate()
        {
            // SimpleCalculationWarning records whether the simple input produced the result, and
            // ShowPrintPage relies on it to pick the matching room.
            if (Input.Calculate())
                Output = new ColdRoomResultViewModel(Input.CalculationResult) { SimpleCalculationWarning = Input == SimpleInput };
            else
                Output = new ColdRoomErrorViewModel(Input.Errors);
        }
        #endregion
    }
}
