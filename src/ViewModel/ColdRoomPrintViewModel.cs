/*
 * Supplies a printable cold-room report. ColdRoomViewModel fills in the room, the result view
 * model, the project reference and the caller page through an object initializer. The getters then
 * turn the room's numbers into display strings. Fonts and sizes are chosen once in the constructor
 * from the current language code. None of these properties raise PropertyChanged, so every value
 * must be set before the page is shown, which the initializer does. Back returns to the stored
 * caller page.
 */
using Boomerang.Model.Device;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Boomerang.ViewModel
{
    public class ColdRoomPrintViewModel : ViewModelBase
    {
        #region Commands
        public ICommand BackCommand { get; set; }
        #endregion

        public ColdRoomPrintViewModel()
        {
            BackCommand = new Commands.ActionCommand(Back);

            SetFonts();
        }

        private void Back()
        {
            // Goes back to whatever page name ColdRoomViewModel stored in CallerPage when it
            // opened this report.
            CommonViewModel.Current.NavigateToPage(CallerPage, null, true);
        }

        #region Properties

        public string CallerPage { get; set; }

        public FontFamily TextFont { get; set; }
        public double TextFontSize { get; set; }
        public double FooterTextSize { get; set; }
        public FontFamily SloganFont { get; set; }
        public double SloganFontSize { get; set; }

        public string ProjectRef { get; set; }
        public ColdRoom ColdRoom { get; set; }
        public ColdRoomResultViewModel CalculationResult { get; set; }

        /// <summary>
        /// This is null when no room is set, because the lifted subtraction of nullable values is
        /// null. For example, outside 35 and room 2 give "33".
        /// </summary>
        public string TempDifferenceInsideOutsideRoom
        {
            get
            {
                var difference = ColdRoom?.OutsideTemp - ColdRoom?.RoomTemp;
                return difference != null ? difference.ToString() : null;
            }
        }
        public string Dimenssions
        {
            get
            {
                // Lays out length, width and height as "L × W × H"; with no room the three values
                // are empty, leaving only the separators.
                return $"{ColdRoom?.Length} × {ColdRoom?.Width} × {ColdRoom?.Height}";
            }
        }
        public string Volume
        {
            get
            {
                // This is the product of the three sides, or null without a room. For example, 4,
                // 3 and 2.5 give "30".
                var volume = ColdRoom?.Length * ColdRoom?.Width * ColdRoom?.Height;
                return volume != null ? volume.ToString() : null;
            }
        }
        public string FansPower
        {
            get
            {
                // Shows each load as a "value / working time" pair; the three getters below follow
                // the same pattern.
                return $"{ColdRoom?.FansPower} / {ColdRoom?.FansPowerWorkingTime}";
            }
        }
        public string Illumination
        {
            get
            {
                return $"{ColdRoom?.Illumination} / {ColdRoom?.IlluminationWorkingTime}";
            }
        }
        public string Persons
        {
            get
            {
                return $"{ColdRoom?.Persons} / {ColdRoom?.PersonsWorkingTime}";
            }
        }
        public string Forklifts
        {
            get
            {
                return $"{ColdRoom?.ForkliftsAndOthers} / {ColdRoom?.ForkliftsAndOthersWorkingTime}";
            }
        }
        public string FloorIsolationMaterial
        {
            get
            {
                // Without floor isolation, each of the three floor getters shows "-" instead of
                // reading the material or thickness.
                if (!ColdRoom.HasFloorIsolation)
                    return "-";

                return ColdRoom?.FloorIsolationMaterial.TitleKey;
            }
        }
        public string FloorIsolationThickness
        {
            get
            {
                if (!ColdRoom.HasFloorIsolation)
                    return "-";

                return ColdRoom?.FloorIsolationThickness.ToString();
            }
        }
        public string FloorIsolationKValue
        {
            get
            {
                if (!ColdRoom.HasFloorIsolation)
                    return "-";

                return ColdRoom.FloorIsolationMaterial.KValue.ToString();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads the language code at construction and picks fonts from application resources. A
        /// code other than "en" or "fa" leaves the fonts null and all sizes at 0.
        /// </summary>
        private void SetFonts()
        {
            var languageCode = MainWindowViewModel.Instance.CurrentLanguageCode;
            switch (languageCode)
            {
                case "en":
                    TextFont = Application.Current.FindResource("Tahoma") as FontFamily;
                    SloganFont = Application.Current.FindResource("Tahoma") as FontFamily;
                    SloganFontSize = 11;
                    TextFontSize = 13;
                    FooterTextSize = 12;
                    break;
                case "fa":
                    TextFont = Application.Current.FindResource("XBNiloofar") as FontFamily;
                    SloganFont = Application.Current.FindResource("BNazanin") as FontFamily;
                    SloganFontSize = 14;
                    TextFontSize = 14;
                    FooterTextSize = 12;
                    break;
            }
        }
        #endregion
    }
}
