/*
 * Builds the display data for one device's datasheet: fonts chosen by text direction, footer
 * notes, schematic strings, and up to four columns of (label, value, unit) rows with headers and
 * visibility flags. The constructor does all of it in a fixed order. It picks fonts, creates the
 * collections, fills notes from the device's runtime type and splits the schematic tuple. It then
 * dispatches on the device's BusinessCategory to at most one private builder that appends rows.
 * Builders read Device, DeviceTypeSign and the collections, so all of these are set before the
 * switch, and nothing is filled after construction.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;
using Boomerang.Model.Device;
using System;
using System.Windows;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Holds the values a datasheet view binds to. Every property is an auto-property with no
    /// change notification in its setter, so the data is complete once the constructor returns.
    /// </summary>
    public class GeneralDatasheetViewModel : ViewModelBase
    {
        /// <summary>
        /// device must not be null, since its DeviceName and BusinessCategory are read. schematic
        /// may be null or carry null items. Item1 becomes Schematic; Item2, when present, gives
        /// DeviceType as-is and DeviceTypeSign with its first character dropped.
        /// </summary>
        public GeneralDatasheetViewModel(IDevice device, Tuple<string, string> schematic)
        {
            // Right-to-left layouts use their own two font resources with 14-point text and
            // slogan. Otherwise one resource serves both, at 13 for text and 11 for the slogan.
            if (CommonViewModel.Current.IsRightToLeft)
            {
                // FindResource throws when the key is absent from the application's resources. The
                // as-cast yields null if the resource exists but is not a FontFamily.
                TextFont = Application.Current.FindResource("XBNiloofar") as FontFamily;
                SloganFont = Application.Current.FindResource("BNazanin") as FontFamily;
                SloganFontSize = 14;
                TextSize = 14; 
                FooterTextSize = 12;

            }
            else
            {
                // Both fonts come from the same resource key in this branch; only their sizes
                // differ.
                TextFont = Application.Current.FindResource("Tahoma") as FontFamily;
                SloganFont = Application.Current.FindResource("Tahoma") as FontFamily;
                SloganFontSize = 11;
                TextSize = 13;
                FooterTextSize = 12;
            }  

            // The collections must exist before the switch below, because every builder only calls
            // Add on them; creating them later would make the first Add throw
            // NullReferenceException. Their setters are private, so these instances stay the same
            // for the object's lifetime and only their contents change.
            ColumnOneItems = new ObservableCollection<Tuple<string, string, string>>();
            ColumnTwoItems = new ObservableCollection<Tuple<string, string, string>>();
            ColumnThreeItems = new ObservableCollection<Tuple<string, string, string>>();
            ColumnFourItems = new ObservableCollection<Tuple<string, string, string>>();
            FooterNotes = new ObservableCollection<string>();
            // Footer notes and DeltaTNote follow the device's runtime type, not its
            // BusinessCategory: evaporators get eight note keys and condensers seven. A device of
            // neither type keeps an empty FooterNotes and a null DeltaTNote.
            if (device is FreonAirEvaporator)
            {
                DeltaTNote = "@evaporator_nominal_capacity_tip";
                FooterNotes.Add("@evp_footer_1");
                FooterNotes.Add("@evp_footer_2");
                FooterNotes.Add("@evp_footer_3");
                FooterNotes.Add("@evp_footer_4");
                FooterNotes.Add("@evp_footer_5");
                FooterNotes.Add("@evp_footer_6");
                FooterNotes.Add("@evp_footer_7");
                FooterNotes.Add("@evp_footer_8");
            }
            // Tested independently of the evaporator check. The note keys are appended in numeric
            // order and keep that order in the collection.
            if (device is FreonAirCondenser)
            {
                DeltaTNote = "@condenser_nominal_capacity_tip";
                FooterNotes.Add("@cnd_footer_1");
                FooterNotes.Add("@cnd_footer_2");
                FooterNotes.Add("@cnd_footer_3");
                FooterNotes.Add("@cnd_footer_4");
                FooterNotes.Add("@cnd_footer_5");
                FooterNotes.Add("@cnd_footer_6");                
                FooterNotes.Add("@cnd_footer_7");                
            }

            // Device is set before the switch because each builder reads it back through a cast
            // instead of receiving the constructor parameter.
            Device = device;
            DeviceName = device.DeviceName;
            // Both strings default to empty rather than null, so the ToUpper call in
            // HORIZONTAL_CONDENSER works even when no schematic is given.
            Schematic = "";
            DeviceTypeSign = "";
            // The null test on the tuple is repeated in both conditions, so either item may be
            // null on its own.
            if (schematic != null && schematic.Item1 != null)
            {
                Schematic = schematic.Item1;
            }
            if (schematic != null && schematic.Item2 != null)
            {
                // Remove(0, 1) drops the first character. For example, an Item2 of "_LONG_BASE"
                // gives a sign of "LONG_BASE", while DeviceType keeps "_LONG_BASE". An empty Item2
                // makes Remove throw ArgumentOutOfRangeException.
                DeviceTypeSign = schematic.Item2.Remove(0, 1);
                DeviceType = schematic.Item2;
            }


            // Matching is on the upper-cased category, so "evaporator" and "Evaporator" both reach
            // EVAPORATOR(). A category that matches no case leaves every column empty, every
            // header null and every flag false; a null category throws NullReferenceException.
            // Each case needs the runtime type to agree: the two evaporator cases cast to
            // FreonAirEvaporator and the five condenser cases to FreonAirCondenser. On a mismatch
            // the cast gives null and the builder throws at its first member access.
            switch (Device.BusinessCategory.ToUpper())
            {
                case "EVAPORATOR":
                    EVAPORATOR();
                    break;
                case "ARTEC_EVAPORATOR":
                    ARTEC_EVAPORATOR();
                    break;
                case "STATIC_CONDENSER":
                    STATIC_CONDENSER();
                    break;
                case "HORIZONTAL_CONDENSER":
                    HORIZONTAL_CONDENSER();
                    break;
                case "STATIC_CONDENSER_80_FAN":
                    STATIC_CONDENSER_80_FAN();
                    break;
                case "HORIZONTAL_CONDENSER_80_FAN":
                    HORIZONTAL_CONDENSER_80_FAN();
                    break;
                case "ARTEC_CONDENSER":
                    ARTEC_CONDENSER();
                    break;
            }
        }

        /// <summary>
        /// The device passed to the constructor. Builders read it back with an as-cast to the type
        /// their category expects.
        /// </summary>
        public IDevice Device { get; set; }

        /// <summary>
        /// Set in the constructor and again by each builder from the cast device. Both read the
        /// same object, so the value does not change.
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Item2 of the schematic tuple minus its first character, or empty. HORIZONTAL_CONDENSER
        /// compares it, upper-cased, against LONG_BASE and SHORT_BASE.
        /// </summary>
        public string DeviceTypeSign { get; set; }

        /// <summary>
        /// Item2 of the schematic tuple unchanged. It stays null when the tuple or Item2 is null,
        /// unlike Schematic and DeviceTypeSign, which default to empty.
        /// </summary>
        public string DeviceType { get; set; }

        /// <summary>
        /// Item1 of the schematic tuple, or empty when the tuple or Item1 is null.
        /// </summary>
        public string Schematic { get; set; }
        /// <summary>
        /// Chosen once in the constructor from CommonViewModel.Current.IsRightToLeft; null if the
        /// found resource is not a FontFamily.
        /// </summary>
        public FontFamily TextFont { get; set; }
        /// <summary>
        /// 14 in right-to-left mode and 13 otherwise. FooterTextSize is 12 in both modes.
        /// </summary>
        public double TextSize { get; set; }
        public double FooterTextSize { get; set; }
        /// <summary>
        /// A separate resource at size 14 in right-to-left mode; otherwise the same resource as
        /// TextFont at size 11.
        /// </summary>
        public FontFamily SloganFont { get; set; }
        public double SloganFontSize { get; set; }
        //Column One
        public string HeaderOne { get; set; }

        //Column Two
        public string HeaderTwo { get; set; }

        //Column Three
        public string HeaderThree { get; set; }

        //Column Four
        public string HeaderFour { get; set; }

        /// <summary>
        /// Each row is (label, value, unit). Item1 is an @-prefixed label key. Item2 is a number's
        /// text, a fixed string, an @-key, or empty when the device lacks that value. Item3 is the
        /// unit, or empty for unitless rows. Rows are appended in the order the builder lists them.
        /// </summary>
        public ObservableCollection<Tuple<string, string, string>> ColumnOneItems { get; private set; }
        public ObservableCollection<Tuple<string, string, string>> ColumnTwoItems { get; private set; }
        public ObservableCollection<Tuple<string, string, string>> ColumnThreeItems { get; private set; }
        public ObservableCollection<Tuple<string, string, string>> ColumnFourItems { get; private set; }
        /// <summary>
        /// Capacity-tip key chosen by the device's runtime type; null for any type other than the
        /// evaporator and condenser classes tested.
        /// </summary>
        public string DeltaTNote { get; set; }
        /// <summary>
        /// Footer note keys: eight for evaporators and seven for condensers, filled only in the
        /// constructor.
        /// </summary>
        public ObservableCollection<string> FooterNotes { get; private set; }

        /// <summary>
        /// There are six flags but four row collections, and each builder sets all six. Evaporator
        /// layouts turn on flags one to four. Condenser layouts turn on one, two and six, yet still
        /// put their fan rows into ColumnThreeItems. The flags have no link to the collections
        /// inside this class.
        /// </summary>
        public bool ColumnOneVisible { get; set; }
        public bool ColumnTwoVisible { get; set; }
        public bool ColumnThreeVisible { get; set; }
        public bool ColumnFourVisible { get; set; }
        public bool ColumnFiveVisible { get; set; }
        public bool ColumnSixVisible { get; set; }

        /// <summary>
        /// Lays out a cubic evaporator in four filled columns: 12 general rows, 10 coil rows, 8 fan
        /// rows and 3 defrost rows. Requires Device to be a FreonAirEvaporator; otherwise device is
        /// null and the next line throws NullReferenceException.
        /// </summary>
        private void EVAPORATOR()
        {
            var device = Device as FreonAirEvaporator;
            DeviceName = device.DeviceName;
            // Header values are @-keys stored unchanged. HeaderFour titles the defrost column,
            // which condenser layouts leave null.
            HeaderOne = "@air_cooled_evaporator";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";
            HeaderFour = "@electric_defrost_specification";

            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = true;
            ColumnFourVisible = true;
            ColumnFiveVisible = false;
            ColumnSixVisible = false;

            // Model and nominal capacity come from the device. The type, refrigerant, temperature,
            // superheat, subcooling, pressure and enclosure-rating rows are literal text, the same
            // for every evaporator.
            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@evaporator_type", "@cubic", ""));
            // An optional value shows as an empty cell when HasValue is false, and otherwise as
            // its ToString text. The unit is still supplied, so the row keeps its unit even
            // without a number.
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@evaporation_temp", "-8", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            // Coil rows mix device values (surface, circuit volume, fin spacing, inlet, outlet)
            // with fixed material and size text. The evaporator tube size is 1/2 inch, against 3/8
            // inch in every condenser layout.
            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "1/2", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            // Inlet and Outlet are tested against null instead of HasValue, and show an empty cell
            // when absent.
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));


            // Fan rows: six device values, then a fixed IP54 enclosure rating and a fixed
            // fan-brand text.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", !device.NoOfFans.HasValue ? string.Empty : device.NoOfFans.ToString(), ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", !device.FanDiameter.HasValue ? string.Empty : device.FanDiameter.ToString(), "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", !device.AirFlow.HasValue ? string.Empty : device.AirFlow.ToString(), "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_throw", !device.AirThrow.HasValue ? string.Empty : device.AirThrow.ToString(), "m"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", !device.FanCurrent.HasValue ? string.Empty : device.FanCurrent.ToString(), "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", !device.FanVoltage.HasValue ? string.Empty : device.FanVoltage.ToString(), "V"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP54", ""));
            // The value holds a newline, so the brand and its country sit on two lines of one
            // string.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_brand", "ebm-papst/Ziehlabegg\n(Germany)", ""));

            // Defrost column: a fixed heater-brand text, then the device's defrost voltage and
            // power.
            ColumnFourItems.Add(new Tuple<string, string, string>("@heater_brand", "Rica(Italy)", ""));
            ColumnFourItems.Add(new Tuple<string, string, string>("@voltage", !device.DefrostVoltage.HasValue ? string.Empty : device.DefrostVoltage.ToString(), "V"));
            ColumnFourItems.Add(new Tuple<string, string, string>("@power", !device.DefrostPower.HasValue ? string.Empty : device.DefrostPower.ToString(), "kw"));

        }

        private void MULTI_CIRCUITS_EVAPORATORS()
        {

        }

        /// <summary>
        /// Matches EVAPORATOR row for row in headers, flags, column one and column two. The last
        /// fan row is the fan frequency in Hz instead of the fixed brand. The first defrost row is
        /// the defrost current in A instead of the heater brand. Also requires a
        /// FreonAirEvaporator.
        /// </summary>
        private void ARTEC_EVAPORATOR()
        {
            var device = (Device as FreonAirEvaporator);
            DeviceName = device.DeviceName;
            HeaderOne = "@air_cooled_evaporator";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";
            HeaderFour = "@electric_defrost_specification";

            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = true;
            ColumnFourVisible = true;
            ColumnFiveVisible = false;
            ColumnSixVisible = false;

            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@evaporator_type", "@cubic", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@evaporation_temp", "-8", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "1/2", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));


            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", !device.NoOfFans.HasValue ? string.Empty : device.NoOfFans.ToString(), ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", !device.FanDiameter.HasValue ? string.Empty : device.FanDiameter.ToString(), "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", !device.AirFlow.HasValue ? string.Empty : device.AirFlow.ToString(), "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_throw", !device.AirThrow.HasValue ? string.Empty : device.AirThrow.ToString(), "m"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", !device.FanCurrent.HasValue ? string.Empty : device.FanCurrent.ToString(), "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", !device.FanVoltage.HasValue ? string.Empty : device.FanVoltage.ToString(), "V"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP54", ""));
            // Takes the place of EVAPORATOR's fan-brand row, so column three still has 8 rows.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@frequency", !device.FanFrequency.HasValue ? string.Empty : device.FanFrequency.ToString(), "Hz"));

            // Defrost current takes the place of the heater brand, so column four keeps 3 rows:
            // current, voltage, power.
            ColumnFourItems.Add(new Tuple<string, string, string>("@current", !device.DefrostCurrent.HasValue ? string.Empty : device.DefrostCurrent.ToString(), "A"));
            ColumnFourItems.Add(new Tuple<string, string, string>("@voltage", !device.DefrostVoltage.HasValue ? string.Empty : device.DefrostVoltage.ToString(), "V"));
            ColumnFourItems.Add(new Tuple<string, string, string>("@power", !device.DefrostPower.HasValue ? string.Empty : device.DefrostPower.ToString(), "kw"));
        }

        /// <summary>
        /// Lays out a condenser with a fixed vertical type in three filled columns: 11 general
        /// rows, 10 coil rows and 7 fan rows. HeaderFour stays null and ColumnFourItems stays
        /// empty. Requires Device to be a FreonAirCondenser; otherwise the cast is null and the
        /// next line throws.
        /// </summary>
        private void STATIC_CONDENSER()
        {
            var device = Device as FreonAirCondenser;
            DeviceName = device.DeviceName;
            HeaderOne = "@air_condenser";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";

            // Flags one, two and six are on and flag three is off, even though this method's fan
            // rows go into ColumnThreeItems under HeaderThree.
            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = false;
            ColumnFourVisible = false;
            ColumnFiveVisible = false;
            ColumnSixVisible = true;

            // Unlike the evaporator layouts, column one has no evaporation-temperature row, so it
            // has 11 rows instead of 12.
            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condenser_type", "@vertical", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            // Coil rows list fin spacing, inlet and outlet before the fixed material rows, an
            // order different from the evaporator layouts.
            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "3/8", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));

            // Fan rows test for null instead of HasValue and add fan speed in rpm. For Nullable
            // values the two tests agree, and a missing value gives an empty cell.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", device.NoOfFans != null ? device.NoOfFans.ToString() : string.Empty, ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", device.FanDiameter != null ? device.FanDiameter.ToString() : string.Empty, "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", device.AirFlow != null ? device.AirFlow.ToString() : string.Empty, "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@speed", device.FanSpeed != null ? device.FanSpeed.ToString() : string.Empty, "rpm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", device.FanCurrent != null ? device.FanCurrent.ToString() : string.Empty, "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", device.FanVoltage != null ? device.FanVoltage.ToString() : string.Empty, "V"));
            // The column ends with a fixed IP54 rating; this layout has no frequency or brand row.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP54", ""));

        }

        /// <summary>
        /// Identical to STATIC_CONDENSER row for row, except that the condenser-type value comes
        /// from DeviceTypeSign instead of being fixed. Requires a FreonAirCondenser.
        /// </summary>
        private void HORIZONTAL_CONDENSER()
        {
            var device = Device as FreonAirCondenser;
            DeviceName = device.DeviceName;
            HeaderOne = "@air_condenser";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";

            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = false;
            ColumnFourVisible = false;
            ColumnFiveVisible = false;
            ColumnSixVisible = true;
            // The type key comes from DeviceTypeSign compared upper-cased. LONG_BASE gives
            // @horizontal_long and SHORT_BASE gives @horizontal_short. Anything else, including
            // the empty default when no schematic was given, leaves the row's value empty. For
            // example, an Item2 of "_short_base" becomes the sign "short_base", upper-cases to
            // SHORT_BASE and picks @horizontal_short.
            string _type = "";
            if (DeviceTypeSign.ToUpper() == "LONG_BASE")
            {
                _type = "@horizontal_long";
            }
            else if (DeviceTypeSign.ToUpper() == "SHORT_BASE")
            {
                _type = "@horizontal_short";
            };
            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            // _type is the only computed value in this column; every other row matches
            // STATIC_CONDENSER.
            ColumnOneItems.Add(new Tuple<string, string, string>("@condenser_type", _type, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "3/8", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));

            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", device.NoOfFans != null ? device.NoOfFans.ToString() : string.Empty, ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", device.FanDiameter != null ? device.FanDiameter.ToString() : string.Empty, "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", device.AirFlow != null ? device.AirFlow.ToString() : string.Empty, "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@speed", device.FanSpeed != null ? device.FanSpeed.ToString() : string.Empty, "rpm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", device.FanCurrent != null ? device.FanCurrent.ToString() : string.Empty, "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", device.FanVoltage != null ? device.FanVoltage.ToString() : string.Empty, "V"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP54", ""));
        }

        /// <summary>
        /// Same as STATIC_CONDENSER for headers, flags, column one and column two. Its fan column
        /// adds a frequency row, uses an IP55 rating instead of IP54, and ends with the fixed
        /// fan-brand text, for 9 rows. Requires a FreonAirCondenser.
        /// </summary>
        private void STATIC_CONDENSER_80_FAN()
        {
            var device = Device as FreonAirCondenser;
            DeviceName = device.DeviceName;
            HeaderOne = "@air_condenser";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";
            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = false;
            ColumnFourVisible = false;
            ColumnFiveVisible = false;
            ColumnSixVisible = true;

            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condenser_type", "@vertical", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "3/8", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));

            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", device.NoOfFans != null ? device.NoOfFans.ToString() : string.Empty, ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", device.FanDiameter != null ? device.FanDiameter.ToString() : string.Empty, "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", device.AirFlow != null ? device.AirFlow.ToString() : string.Empty, "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@speed", device.FanSpeed != null ? device.FanSpeed.ToString() : string.Empty, "rpm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", device.FanCurrent != null ? device.FanCurrent.ToString() : string.Empty, "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", device.FanVoltage != null ? device.FanVoltage.ToString() : string.Empty, "V"));
            // Column three reads in this order: count, diameter, flow, speed, current, voltage,
            // frequency, rating, brand.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@frequency", device.FanFrequency != null ? device.FanFrequency.ToString() : string.Empty, "Hz"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP55", ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_brand", "ebm-papst/Ziehlabegg\n(Germany)", ""));

        }

        private void HORIZONTAL_CONDENSER_80_FAN()
        {
            var device = Device as FreonAirCondenser;
            DeviceName = device.DeviceName;
            HeaderOne = "@air_condenser";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";

            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = false;
            ColumnFourVisible = false;
            ColumnFiveVisible = false;
            ColumnSixVisible = true;

            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condenser_type", "@horizontal", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "3/8", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));

            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", device.NoOfFans != null ? device.NoOfFans.ToString() : string.Empty, ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", device.FanDiameter != null ? device.FanDiameter.ToString() : string.Empty, "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", device.AirFlow != null ? device.AirFlow.ToString() : string.Empty, "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@speed", device.FanSpeed != null ? device.FanSpeed.ToString() : string.Empty, "rpm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", device.FanCurrent != null ? device.FanCurrent.ToString() : string.Empty, "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", device.FanVoltage != null ? device.FanVoltage.ToString() : string.Empty, "V"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@frequency", device.FanFrequency != null ? device.FanFrequency.ToString() : string.Empty, "Hz"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP55", ""));
            // The same newline-split brand value as the evaporator layout and
            // STATIC_CONDENSER_80_FAN.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_brand", "ebm-papst/Ziehlabegg\n(Germany)", ""));

        }

        /// <summary>
        /// Follows the 80-fan condenser layout, with a vertical type and a frequency row. Its fan
        /// column ends with an IP54 rating and has no brand row, for 8 rows. Requires a
        /// FreonAirCondenser.
        /// </summary>
        private void ARTEC_CONDENSER()
        {
            var device = Device as FreonAirCondenser;
            DeviceName = device.DeviceName;
            HeaderOne = "@air_condenser";
            HeaderTwo = "@coil_specification";
            HeaderThree = "@fan_specification";

            ColumnOneVisible = true;
            ColumnTwoVisible = true;
            ColumnThreeVisible = false;
            ColumnFourVisible = false;
            ColumnFiveVisible = false;
            ColumnSixVisible = true;

            ColumnOneItems.Add(new Tuple<string, string, string>("@model", device.DeviceName, ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@nominal_capacity", device.NameplateCapacity.ToString(), "kw"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condenser_type", "@vertical", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@weight", !device.Weight.HasValue ? string.Empty : device.Weight.ToString(), "kg"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@refrigerant", "R22", ""));
            ColumnOneItems.Add(new Tuple<string, string, string>("@superheating", "10", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@condensation_temp", "45", "⁰C"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@sub_cooled_temp", "2", "K"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_testing", "400", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@pressure_filled", "150", "PSI"));
            ColumnOneItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP66", ""));

            ColumnTwoItems.Add(new Tuple<string, string, string>("@surface", !device.Surface.HasValue ? string.Empty : device.Surface.ToString(), "m²"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@circuit_vol", !device.CicuitVol.HasValue ? string.Empty : device.CicuitVol.ToString(), "liter"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fin_spacing", !device.FinSpace.HasValue ? string.Empty : device.FinSpace.ToString(), "mm"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@inlet", device.Inlet != null ? device.Inlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@outlet", device.Outlet != null ? device.Outlet.ToString() : string.Empty, "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tubes", "@copper", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_size", "3/8", "inch"));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@fins", "@aluminum", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@cover_coated", "@electrostatic_powder", ""));
            ColumnTwoItems.Add(new Tuple<string, string, string>("@tube_style", "@staggered", ""));

            ColumnThreeItems.Add(new Tuple<string, string, string>("@no_of_fan", device.NoOfFans != null ? device.NoOfFans.ToString() : string.Empty, ""));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@fan_diameter", device.FanDiameter != null ? device.FanDiameter.ToString() : string.Empty, "cm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@air_flow", device.AirFlow != null ? device.AirFlow.ToString() : string.Empty, "m³/h"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@speed", device.FanSpeed != null ? device.FanSpeed.ToString() : string.Empty, "rpm"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@current", device.FanCurrent != null ? device.FanCurrent.ToString() : string.Empty, "A"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@voltage", device.FanVoltage != null ? device.FanVoltage.ToString() : string.Empty, "V"));
            ColumnThreeItems.Add(new Tuple<string, string, string>("@frequency", device.FanFrequency != null ? device.FanFrequency.ToString() : string.Empty, "Hz"));
            // IP54 here, against IP55 in the two 80-fan layouts.
            ColumnThreeItems.Add(new Tuple<string, string, string>("@terminal_box_ip", "IP54", ""));

        }

        private void Clear()
        {
        }
    }
}
