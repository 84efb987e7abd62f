/*
 * Collects a Freon air-condenser selection from capacity-based inputs: refrigerant, condenser
 * capacity with its unit, delta T, environment temperature and altitude. InitializeBlock builds
 * one expander block per input from repository lists and picks a default refrigerant and unit.
 * These blocks are the state that Excecute later reads. Excecute validates every block and writes
 * a localized error key into each one that fails, then joins those keys into one bulleted Message.
 * If all checks pass, it converts the capacity to kW, runs FreonAirCndOnCalcSelector and
 * FreonAirCondenserDealer, and refills the result and sheet collections. It returns -1 when
 * validation fails and the result count otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Timers;
using Boomerang.Model;
using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public class FreonAirCndOnCalcInputViewModel : AutoGenerateSelectorViewModel
    {
        /// <summary>
        /// Each field keeps a block that is also placed in DataInputBlocks, so Excecute can read
        /// its content and set its ErrorMessage directly instead of searching the collection.
        /// </summary>
        private ExpanderDataInputBlockViewModel _refrigrantBlock;
        private ExpanderDataInputBlockViewModel _capacityBlock;
        private ExpanderDataInputBlockViewModel _deltaTBlock;
        private ExpanderDataInputBlockViewModel _environmentTempBlock;
        private ExpanderDataInputBlockViewModel _amslBlock;
        private ExpanderDataInputBlockViewModel _condenserBaseBlock;

        public FreonAirCndOnCalcInputViewModel(CondenserType condenserType)
            : base()
        {
            CondenserType = condenserType;
            InitializeBlock();
        }

        #region Overriden

        public CondenserType CondenserType { get; private set; }

        /// <summary>
        /// Excecute builds its own selector and dealer, so none is exposed to the base class.
        /// </summary>
        protected override IDeviceSelector DeviceSelector
        {
            get { return null; }
        }

        protected override IDeviceDealer DeviceDealer
        {
            get { return null; }
        }

        #endregion

        private void InitializeBlock()
        {
            // One repository instance supplies both the refrigerant list and the capacity units.
            var drvier = new DeviceRepository();
            
            // Refrigrant
            ListInputBlockViewModel refrigrantContent = new ListInputBlockViewModel();
            refrigrantContent.VisualType = ListVisualType.ComboBox;
            foreach (var item in drvier.GetRefrigrants())
            {
                // Each item carries the Refrigrant object itself as content, with its Title as the
                // label, so Excecute can cast the selected content straight back to Refrigrant.
                refrigrantContent.Items.Add(new ListItemViewModel(item, item.Title));
            }
            _refrigrantBlock = new ExpanderDataInputBlockViewModel(refrigrantContent) { Header = "@refrigerant" };
            DataInputBlocks.Add(_refrigrantBlock);

            // CondenserCapacity
            ValueInputBlockViewModel condenserCapacityContent = new ValueInputBlockViewModel();
            condenserCapacityContent.HasUnit = true;
            // The unit list holds CapacityUnit objects; Excecute casts SelectedUnit back to
            // CapacityUnit and divides by its ConvertRatio.
            foreach (var item in drvier.GetCapacityUnits())
            {
                condenserCapacityContent.Units.Add(item);
            }
            _capacityBlock = new ExpanderDataInputBlockViewModel(condenserCapacityContent) { Header = "@condenser_capacity" };
            DataInputBlocks.Add(_capacityBlock);
            // Delta T
            ValueInputBlockViewModel deltaTContent = new ValueInputBlockViewModel();
            // Delta T, environment temperature and altitude have no unit selector; Excecute parses
            // each one as a plain number.
            deltaTContent.HasUnit = false;
            _deltaTBlock = new ExpanderDataInputBlockViewModel(deltaTContent) { Header = "@delta_t_celsius" };
            DataInputBlocks.Add(_deltaTBlock);
            // Environment Temperature
            ValueInputBlockViewModel environmentTempContent = new ValueInputBlockViewModel();
            environmentTempContent.HasUnit = false;
            _environmentTempBlock = new ExpanderDataInputBlockViewModel(environmentTempContent) { Header = "@environment_temperature_celsius" };
            DataInputBlocks.Add(_environmentTempBlock);
            // AMSL
            ValueInputBlockViewModel amslContent = new ValueInputBlockViewModel();
            amslContent.HasUnit = false;
            _amslBlock = new ExpanderDataInputBlockViewModel(amslContent) { Header = "@amsl_meter" };
            DataInputBlocks.Add(_amslBlock);

            // CondenserBase
            ListInputBlockViewModel condenserBaseContent = new ListInputBlockViewModel();
            condenserBaseContent.VisualType = ListVisualType.ComboBox;
            condenserBaseContent.Items.Add(new ListItemViewModel("SHORT", "@short"));
            condenserBaseContent.Items.Add(new ListItemViewModel("LONG", "@long"));
            _condenserBaseBlock = new ExpanderDataInputBlockViewModel(condenserBaseContent) { Header = "@condenser_base" };


            // The defaults are the refrigerant and capacity unit with id 1; if the repository has
            // no such row, FirstOrDefault leaves the selection null and Excecute reports that
            // block as missing a choice.
            refrigrantContent.SelectedItem = refrigrantContent.Items.Where(i => (i.Contenct as Boomerang.Model.Device.Refrigrant).RefrigrantId == 1).FirstOrDefault();
            condenserCapacityContent.SelectedUnit = condenserCapacityContent.Units.Where(i => (i as Boomerang.Model.Device.CapacityUnit).CapacityUnitId == 1).FirstOrDefault();
        }

        public override int Excecute()
        {
            // Clearing the previous message first means a successful run leaves no stale error
            // behind.
            ErrorMessage = null;

            // hasError starts true and any failed check sets it false; the calculation runs only
            // while it stays true, and every check still runs so each bad block gets its own
            // message.
            bool hasError = true;

            // Each block's message is reset before its check so that messages from an earlier run
            // do not linger.
            _refrigrantBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.Refrigrant refrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.Refrigrant;
            if (refrigrant == null)
            {
                hasError = false;
                _refrigrantBlock.ErrorMessage = "@error_choose_item";
            }


            _capacityBlock.ErrorMessage = string.Empty;
            string capacityValue = (_capacityBlock.Content as ValueInputBlockViewModel).Value;
            double capacity;
            // Parsing uses the current culture; empty or whitespace input asks for a value, while
            // text such as "abc" is reported as invalid. No range is checked for capacity.
            if (!double.TryParse(capacityValue, out capacity))
            {
                hasError = false;
                if (string.IsNullOrWhiteSpace(capacityValue))
                {
                    _capacityBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    _capacityBlock.ErrorMessage = "@error_invalid_value";
                }
            }
            Boomerang.Model.Device.CapacityUnit capacityUnit = (Boomerang.Model.Device.CapacityUnit)(_capacityBlock.Content as ValueInputBlockViewModel).SelectedUnit;
            if (capacityUnit == null)
            {
                hasError = false;
                // The unit error is appended after any value error with a newline, so one block
                // can hold two keys, e.g. "@error_enter_value\n@error_choose_unit".
                string tmp = _capacityBlock.ErrorMessage;
                string msg = "@error_choose_unit";
                _capacityBlock.ErrorMessage = !string.IsNullOrEmpty(tmp) ? string.Format("{0}\n{1}", tmp, msg) : msg;
            }
                

            _deltaTBlock.ErrorMessage = string.Empty;
            string deltaTValue = (_deltaTBlock.Content as ValueInputBlockViewModel).Value;
            float deltaT;
            if (!float.TryParse(deltaTValue, out deltaT))
            {
                hasError = false;
                if (string.IsNullOrWhiteSpace(deltaTValue))
                {
                    _deltaTBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    _deltaTBlock.ErrorMessage = "@error_invalid_value";
                }
            }
            else
            {
                // Accepts 7 to 15 inclusive: "7" and "15" pass, and "6.5" parses but gets the
                // out-of-range key.
                if ((deltaT < 7) || (deltaT > 15))
                {
                    hasError = false;
                    _deltaTBlock.ErrorMessage = "@error_dt_out_of_range";
                }
            }


            _environmentTempBlock.ErrorMessage = string.Empty;
            string environmentTempValue = (_environmentTempBlock.Content as ValueInputBlockViewModel).Value;
            float environmentTemp;
            if (!float.TryParse(environmentTempValue, out environmentTemp))
            {
                hasError = false;
                if (string.IsNullOrWhiteSpace(environmentTempValue))
                {
                    _environmentTempBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    _environmentTempBlock.ErrorMessage = "@error_invalid_value";
                }
            }
            else
            {
                // Accepts 5 to 60 inclusive; the value must first parse as a float.
                if ((environmentTemp < 5) || (environmentTemp > 60))
                {
                    hasError = false;
                    _environmentTempBlock.ErrorMessage = "@error_environment_temp_out_of_range";
                }
            }


            _amslBlock.ErrorMessage = string.Empty;
            string amslValue = (_amslBlock.Content as ValueInputBlockViewModel).Value;
            int amsl;
            // int.TryParse rejects a decimal such as "12.5" as invalid, so the altitude must be a
            // whole number from 0 to 3000.
            if (!int.TryParse(amslValue, out amsl))
            {
                hasError = false;
                if (string.IsNullOrWhiteSpace(amslValue))
                {
                    _amslBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    _amslBlock.ErrorMessage = "@error_invalid_value";
                }
            }
            else
            {
                if ((amsl < 0) || (amsl > 3000))
                {
                    hasError = false;
                    _amslBlock.ErrorMessage = "@error_amsl_out_of_range";
                }
            }

            if (!hasError)
            {
                var args = new List<string>();
                var strBuilder = new StringBuilder();
                int argsCount = 0;
                // Blocks are visited in the order they were added to DataInputBlocks, so the
                // bullets follow that order.
                foreach (var item in DataInputBlocks)
                {
                    if (!string.IsNullOrEmpty(item.ErrorMessage))
                    {
                        // Split() with no arguments splits on whitespace, which separates the
                        // newline-joined keys so each key becomes its own bullet. A capacity block
                        // with two keys yields "● {0} : {1}" and "● {2} : {3}", and args holds
                        // header, key, header, key.
                        foreach (var err in item.ErrorMessage.Split())
                        {
                            strBuilder.Append("● {" + argsCount + "} : {" + (argsCount + 1) + "}");
                            args.Add(item.Header);
                            args.Add(err);
                            strBuilder.AppendLine();
                            // The counter advances by two because each line uses one placeholder
                            // for the header and one for the key.
                            argsCount += 2;
                        }
                    }
                }
                // The text is kept as placeholders plus an argument list rather than formatted
                // here.
                ErrorMessage = new Boomerang.Common.Message(strBuilder.ToString(), args);
                return -1;
            }

            // Turns the entered capacity into kW; the ratio is units per kW, so 34121.16 Btu/h with
            // ratio 3412.116334 gives 10.
            var capacityInKw = capacity / capacityUnit.ConvertRatio;
            
            // Target is copied from this view model to the selector, and the selector's results
            // replace the previous contents of ResultsSource.
            var deviceResults = new FreonAirCndOnCalcSelector(refrigrant, capacityInKw, deltaT, environmentTemp, amsl)
                { Target = this.Target }.SelectDevice();
            this.ResultsSource.Clear();
            foreach (var item in deviceResults)
            {
                this.ResultsSource.Add(item);
            }

            var calcSheet = new FreonAirCondenserDealer();
            var sheets = calcSheet.GetResultSheets(this.Results);
            this.ResultSheetsSource.Clear();
            foreach (var item in sheets)
            {
                this.ResultSheetsSource.Add(item);
            }

            // A count of zero or more signals a completed run; -1 is returned only for failed
            // validation.
            return this.Results.Count;
        }
    }
}
