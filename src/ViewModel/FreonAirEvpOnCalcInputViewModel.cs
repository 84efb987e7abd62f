/*
 * Collects, checks and runs the inputs for an evaporator selection: refrigerant, capacity with
 * unit, evaporating temperature, delta T, fin space and fan diameter. The constructor builds one
 * input block per condition in a fixed order and applies defaults. Excecute reads every block,
 * writes an error key on each failing block and a combined bullet message, and otherwise converts
 * capacity to kW and hands the values to a new FreonAirEvpOnCalcSelector. It then refills the
 * result and result-sheet collections. The fin-space and fan-diameter lists are coupled through
 * their SelectedItemChanged handlers, each enabling or disabling options in the other and clearing
 * a choice that no longer fits.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Boomerang.ViewModel
{
    /// <summary>
    /// Input form view model built on AutoGenerateSelectorViewModel, which supplies
    /// DataInputBlocks, ErrorMessage, Target and the result collections that this class fills but
    /// does not declare.
    /// </summary>
    public class FreonAirEvpOnCalcInputViewModel : AutoGenerateSelectorViewModel
    {
        /// <summary>
        /// Built from the selector type alone and exposed only through DeviceSelector; Excecute
        /// does not use it and creates its own selector carrying the checked inputs.
        /// </summary>
        private FreonAirEvpOnCalcSelector _freonAirEvpOnCalcSelector;

        /// <summary>
        /// The block fields let Excecute and the two refresh methods reach each block's Content and
        /// ErrorMessage; the order the blocks enter DataInputBlocks is also the order of bullets in
        /// the error message.
        /// </summary>
        private ExpanderDataInputBlockViewModel _refrigrantBlock;
        private ExpanderDataInputBlockViewModel _capacityBlock;
        private ExpanderDataInputBlockViewModel _temperatureBlock;
        private ExpanderDataInputBlockViewModel _deltaTBlock;
        private ExpanderDataInputBlockViewModel _finSpaceBlock;
        private ExpanderDataInputBlockViewModel _fanDiameterBlock;

        /// <summary>
        /// SelectorType is set before InitializeBlock runs because the delta T and fin-space lists
        /// are filtered by it.
        /// </summary>
        public FreonAirEvpOnCalcInputViewModel(EvaporatorSelectorType selectorType)
        {
            this.SelectorType = selectorType;

            this._freonAirEvpOnCalcSelector = new FreonAirEvpOnCalcSelector(selectorType);

            this.InitializeBlock();
        }

        public EvaporatorSelectorType SelectorType { get; private set; }

        protected override IDeviceSelector DeviceSelector
        {
            get { return _freonAirEvpOnCalcSelector; }
        }

        /// <summary>
        /// No dealer is exposed here; Excecute builds its result sheets with a
        /// FreonAirEvaporatorDealer it creates itself.
        /// </summary>
        protected override IDeviceDealer DeviceDealer
        {
            get { return null; }
        }

        /// <summary>
        /// Builds the six blocks in display order, then sets defaults only after every block field
        /// is assigned, since the handlers hooked on the fin-space and fan-diameter lists read both
        /// _finSpaceBlock and _fanDiameterBlock.
        /// </summary>
        private void InitializeBlock()
        {
            var repository = new DeviceRepository();
            #region conditions blocks
            //Refrigerant============================================================================
            var listInputBlock = new ListInputBlockViewModel();
            listInputBlock.VisualType = ListVisualType.ComboBox;

            // Each refrigerant is both the item's content and its title source; the default
            // selection and the temperature range check read RefrigrantId from that content.
            foreach (Refrigrant item in repository.GetRefrigrants())
            {
                listInputBlock.Items.Add(new ListItemViewModel(item, item.Title));
            }

            this._refrigrantBlock = new ExpanderDataInputBlockViewModel(listInputBlock);
            this._refrigrantBlock.Header = "@refrigerant";
            this.DataInputBlocks.Add(this._refrigrantBlock);

            //Capacity===========================================================================
            var valueInputBlock = new ValueInputBlockViewModel();
            // The unit list holds CapacityUnit objects; Excecute casts the selected one back to
            // CapacityUnit to divide by its ConvertRatio.
            valueInputBlock.HasUnit = true;
            foreach (var unit in repository.GetCapacityUnits())
            {
                valueInputBlock.Units.Add(unit);
            }

            this._capacityBlock = new ExpanderDataInputBlockViewModel(valueInputBlock);
            this._capacityBlock.Header = "@evaporator_capacity";
            this.DataInputBlocks.Add(this._capacityBlock);

            //Temperature==========================================================================
            var temperatureValueInputBlock = new ValueInputBlockViewModel();
            // Temperature has no unit list; it is a bare Celsius number that Excecute parses and
            // range-checks against the chosen refrigerant.
            temperatureValueInputBlock.HasUnit = false;

            this._temperatureBlock = new ExpanderDataInputBlockViewModel(temperatureValueInputBlock);
            this._temperatureBlock.Header = "@evaporating_temp_celsius";
            this.DataInputBlocks.Add(this._temperatureBlock);

            //Delta=============================================================================
            var deltaTListInputBlock = new ListInputBlockViewModel();
            deltaTListInputBlock.VisualType = ListVisualType.ComboBox;

            // Offers delta T values 5 to 10 as boxed ints; for ArtecEvaporator 5 is skipped,
            // leaving five choices, 6 through 10, against six for other types.
            for (int i = 5; i <= 10; i++)
            {
                if (this.SelectorType == EvaporatorSelectorType.ArtecEvaporator && i == 5)
                {
                    continue;
                }
                // Content stays an int so that Excecute's SelectedItemContent as int? recognizes
                // it.
                deltaTListInputBlock.Items.Add(new ListItemViewModel(i, i.ToString()));
            }

            this._deltaTBlock = new ExpanderDataInputBlockViewModel(deltaTListInputBlock);
            this._deltaTBlock.Header = "@delta_t_celsius";
            this.DataInputBlocks.Add(this._deltaTBlock);

            //FinSpace============================================================================
            var finSpaceInputBlock = new ListInputBlockViewModel();
            finSpaceInputBlock.VisualType = ListVisualType.RadioButton;
            // Picking a fin space runs RefreshFanDiameterList, which disables fan diameters that
            // do not fit that fin space.
            finSpaceInputBlock.SelectedItemChanged += finSpace_SelectedItemChanged;

            // For ArtecEvaporator only the fin space with FinSpaceId 2 is listed, under its own
            // title key; for other types every fin space is listed and id 2 gets a different key.
            // The key is written onto the repository object before the item is made.
            foreach (FinSpace item in repository.GetFinSpaces())
            {
                if (this.SelectorType == EvaporatorSelectorType.ArtecEvaporator)
                {
                    if (item.FinSpaceId == 2)
                    {
                        item.TitleKey = "@artec_fin_space_six_series";
                        finSpaceInputBlock.Items.Add(new ListItemViewModel(item, item.TitleKey));
                    }
                }
                else
                {
                    if (item.FinSpaceId == 2)
                    {
                        item.TitleKey = "@fin_space_e_series";
                    }
                    finSpaceInputBlock.Items.Add(new ListItemViewModel(item, item.TitleKey));
                }
            }

            this._finSpaceBlock = new ExpanderDataInputBlockViewModel(finSpaceInputBlock);
            this._finSpaceBlock.Header = "@fin_space";
            this.DataInputBlocks.Add(this._finSpaceBlock);
            
            //FanDiameter=========================================================================
            var fanDiameterInputBlock = new ListInputBlockViewModel();
            fanDiameterInputBlock.VisualType = ListVisualType.ComboBox;
            // Picking a fan diameter runs RefreshFinSpaceList, which disables fin spaces that do
            // not fit that diameter.
            fanDiameterInputBlock.SelectedItemChanged += fanDiameter_SelectedItemChanged;
            // The "@all" entry carries null content, which reaches the selector as a null
            // FanDiamiter, meaning no diameter filter.
            fanDiameterInputBlock.Items.Add(new ListItemViewModel(null, "@all"));
            // Values are cast to byte because the refresh methods and Excecute read content with
            // as byte?, which yields null for a boxed int.
            fanDiameterInputBlock.Items.Add(new ListItemViewModel((byte)35, "35"));
            fanDiameterInputBlock.Items.Add(new ListItemViewModel((byte)42, "42"));
            fanDiameterInputBlock.Items.Add(new ListItemViewModel((byte)50, "50"));
            fanDiameterInputBlock.Items.Add(new ListItemViewModel((byte)63, "63"));

            this._fanDiameterBlock = new ExpanderDataInputBlockViewModel(fanDiameterInputBlock);
            this._fanDiameterBlock.Header = "@fan_diameter_centimeter";
            this.DataInputBlocks.Add(this._fanDiameterBlock);
#endregion conditions blocks

            // If no refrigerant has RefrigrantId 1, FirstOrDefault leaves the selection null and
            // Excecute reports a choose-item error.
            listInputBlock.SelectedItem = listInputBlock.Items.Where(i => ((Refrigrant)i.Contenct).RefrigrantId == 1).FirstOrDefault();

            valueInputBlock.SelectedUnit = valueInputBlock.Units.Where(i => ((CapacityUnit)i).CapacityUnitId == 1).FirstOrDefault();

            // Artec starts on its only fin space, id 2; other types start with none selected, so
            // the user must pick one before Excecute passes.
            if (this.SelectorType == EvaporatorSelectorType.ArtecEvaporator)
            {
                finSpaceInputBlock.SelectedItem = finSpaceInputBlock.Items.Where(i => ((FinSpace)i.Contenct).FinSpaceId == 2).FirstOrDefault();
            }
            
            // Items[0] is the "@all" entry, so by default no fan diameter is imposed.
            fanDiameterInputBlock.SelectedItem = fanDiameterInputBlock.Items[0];
        }

        /// <summary>
        /// Every block is checked even after one fails so all errors show together; returns -1 on
        /// any failure, otherwise the number of entries in Results after the search.
        /// </summary>
        public override int Excecute()
        {
            this.ErrorMessage = null;

            // Stays true only if every check passes; any failing check sets it false but later
            // checks still run.
            bool errorFlag = true;

            // Each block's error is cleared first so messages from an earlier run do not linger.
            this._refrigrantBlock.ErrorMessage = string.Empty;

            Refrigrant selectedRefrigrant = (this._refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Refrigrant;
            if (selectedRefrigrant == null)
            {
                errorFlag = false;
                this._refrigrantBlock.ErrorMessage = "@error_choose_item";
            }

            this._capacityBlock.ErrorMessage = string.Empty;

            string capacityString = (this._capacityBlock.Content as ValueInputBlockViewModel).Value;
            double capacity = 0.0;
            // TryParse here uses the current culture; blank or whitespace input gets the
            // enter-value key and anything else unparsable gets the invalid-value key, for example
            // "" versus "12a".
            if (!double.TryParse(capacityString, out capacity))
            {
                errorFlag = false;
                if (string.IsNullOrWhiteSpace(capacityString))
                {
                    this._capacityBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    this._capacityBlock.ErrorMessage = "@error_invalid_value";
                }
            }

            // Checked even when the value failed; both keys then share the block, joined by a
            // newline, such as "@error_enter_value\n@error_choose_unit".
            var capacityUnit = (CapacityUnit)(this._capacityBlock.Content as ValueInputBlockViewModel).SelectedUnit;
            if (capacityUnit == null)
            {
                errorFlag = false;
                this._capacityBlock.ErrorMessage = string.IsNullOrEmpty(this._capacityBlock.ErrorMessage) ?
                    "@error_choose_unit" : string.Format("{0}\n{1}", this._capacityBlock.ErrorMessage, "@error_choose_unit");
            }

            this._temperatureBlock.ErrorMessage = string.Empty;

            string temperatureString = (this._temperatureBlock.Content as ValueInputBlockViewModel).Value;
            float temperature = 0;
            if (!float.TryParse(temperatureString, out temperature))
            {
                errorFlag = false;
                if (string.IsNullOrWhiteSpace(temperatureString))
                {
                    this._temperatureBlock.ErrorMessage = "@error_enter_value";
                }
                else
                {
                    this._temperatureBlock.ErrorMessage = "@error_invalid_value";
                }
            }
            else
            {
                // The range check runs only when the text parsed and a refrigerant is selected, so
                // a missing refrigerant never adds a second temperature error.
                if (selectedRefrigrant != null)
                {
                    // Bounds are inclusive: RefrigrantId 2 allows -25 to 0 and any other
                    // refrigerant allows -45 to 0, so -30 fails for id 2 but passes for id 1.
                    if (selectedRefrigrant.RefrigrantId == 2 && (temperature < -25 || temperature > 0))
                    {
                        errorFlag = false;
                        this._temperatureBlock.ErrorMessage = "@error_evaporator_temperature_out_of_range_r134a_refrigerant";
                    }
                    else if (selectedRefrigrant.RefrigrantId != 2 && (temperature < -45 || temperature > 0))
                    {
                        errorFlag = false;
                        this._temperatureBlock.ErrorMessage = "@error_evaporator_temperature_out_of_range";
                    }
                }
            }

            this._deltaTBlock.ErrorMessage = string.Empty;
            int deltaT = 0;
            // The delta T items hold boxed ints, so as int? yields the value or null when nothing
            // is selected.
            int? selectedDeltaT = (this._deltaTBlock.Content as ListInputBlockViewModel).SelectedItemContent as int?;
            if (selectedDeltaT == null)
            {
                errorFlag = false;
                this._deltaTBlock.ErrorMessage = "@error_choose_item";
            }
            else
            {
                deltaT = selectedDeltaT.Value;
            }

            this._finSpaceBlock.ErrorMessage = string.Empty;
            float? finSpace = null;
            FinSpace selectedFinSpace = (this._finSpaceBlock.Content as ListInputBlockViewModel).SelectedItemContent as FinSpace;
            if (selectedFinSpace == null)
            {             
                errorFlag = false;
                this._finSpaceBlock.ErrorMessage = "@error_choose_item";
            }
            else
            {
                // Only the Space value of the fin space is passed on, not the FinSpace object.
                finSpace = selectedFinSpace.Space;
            }

            this._fanDiameterBlock.ErrorMessage = string.Empty;
            // Fan diameter has no check; "@all" or no selection both give null, which the selector
            // receives as no restriction.
            byte? fanDiameter = (this._fanDiameterBlock.Content as ListInputBlockViewModel).SelectedItemContent as byte?;

            #region show blocks message
            if (errorFlag == false)
            {
                // Holds the argument pairs for the bullet placeholders: header key, then message
                // key, for each bullet in turn.
                List<string> colors = new List<string>();

                StringBuilder builder = new StringBuilder();
                var index = 0;
                foreach (var item in this.DataInputBlocks)
                {
                    if (!string.IsNullOrEmpty(item.ErrorMessage))
                    {
                        // Split() with no arguments splits on whitespace, so a joined capacity
                        // error such as "@error_enter_value\n@error_choose_unit" becomes two
                        // bullets, each paired with the capacity header.
                        foreach (var message in item.ErrorMessage.Split())
                        {
                            // Placeholders step by two per bullet: the first bullet is "● {0} :
                            // {1}", the second "● {2} : {3}", matching the header and message
                            // pairs added next.
                            builder.Append("● {" + index + "} : {" + (index + 1) + "}");
                            colors.Add(item.Header);
                            colors.Add(message);
                            builder.AppendLine();
                            index = index + 2;
                        }
                    }
                }

                this.ErrorMessage = new Message(builder.ToString(), colors);

                // Returns before any result collection is touched, so results from an earlier
                // successful run stay in place.
                return -1;
            }
            #endregion show blocks message

            // This converts the capacity to kW through the unit's ratio, which is units per kW; for
            // example, 8598.45 kcal/h divided by 859.845228 gives 10 kW. It is reached only when
            // capacityUnit is non-null, because a null unit clears errorFlag.
            double caparityKw = capacity / capacityUnit.ConvertRatio;

            // Capacity goes in as kW and temperature and delta T as Celsius; fin space, fan
            // diameter and target are set afterwards as properties.
            FreonAirEvpOnCalcSelector selector = new FreonAirEvpOnCalcSelector(this.SelectorType, 
                                                                              selectedRefrigrant,
                                                                              caparityKw,
                                                                              temperature,
                                                                              deltaT);

            selector.FinSpace = finSpace;
            selector.FanDiamiter = fanDiameter;
            selector.Target = this.Target;
            var results = selector.SelectDevice();

            // Cleared and refilled so the collection holds only this run's results.
            this.ResultsSource.Clear();
            foreach (var result in results)
            {
                this.ResultsSource.Add(result);
            } 

            var dealer = new FreonAirEvaporatorDealer(); 
            // Result sheets are built from Results after ResultsSource has been refilled.
            var resultSheets = dealer.GetResultSheets(this.Results);

            this.ResultSheetsSource.Clear();
            foreach (var result in resultSheets)
            {
                this.ResultSheetsSource.Add(result);
            }
            return this.Results.Count;
        }
        
        /// <summary>
        /// Runs when the fin-space selection changes, including when a default is set in
        /// InitializeBlock.
        /// </summary>
        void finSpace_SelectedItemChanged(object sender, System.EventArgs e)
        {
            this.RefreshFanDiameterList();
        }

        void fanDiameter_SelectedItemChanged(object sender, System.EventArgs e)
        {
            this.RefreshFinSpaceList();
        }

        private void RefreshFinSpaceList()
        {
            var selectedFanDiameter = (this._fanDiameterBlock.Content as ListInputBlockViewModel).SelectedItemContent as byte?;

            var selectedFinSpace = (this._finSpaceBlock.Content as ListInputBlockViewModel).SelectedItem;
            bool resetSelectedFinSpace = false;

            #region find item
            // Items are found by FinSpaceId; for Artec only id 2 is listed, so the others come
            // back null, which is why every change below is null-guarded.
            var denseItem = (this._finSpaceBlock.Content as ListInputBlockViewModel).Items.Where(i => ((FinSpace)i.Contenct).FinSpaceId == 1).FirstOrDefault();
            var normalItem = (this._finSpaceBlock.Content as ListInputBlockViewModel).Items.Where(i => ((FinSpace)i.Contenct).FinSpaceId == 2).FirstOrDefault();
            var lowItem = (this._finSpaceBlock.Content as ListInputBlockViewModel).Items.Where(i => ((FinSpace)i.Contenct).FinSpaceId == 3).FirstOrDefault();
            var flatItem = (this._finSpaceBlock.Content as ListInputBlockViewModel).Items.Where(i => ((FinSpace)i.Contenct).FinSpaceId == 4).FirstOrDefault();
            #endregion find item

            #region refresh item
            if (selectedFanDiameter == null)
            {
                if (denseItem != null)
                {
                    denseItem.IsEnabled = true;
                }

                if (normalItem != null)
                {
                    normalItem.IsEnabled = true;
                }

                if (lowItem != null)
                {
                    lowItem.IsEnabled = true;
                }

                if (flatItem != null)
                {
                    flatItem.IsEnabled = true;
                }
            }
            else
            {
                // A 35 cm fan fits only fin space ids 1 and 2.
                if (selectedFanDiameter == 35)
                {
                    if (denseItem != null)
                    {
                        denseItem.IsEnabled = true;
                    }

                    if (normalItem != null)
                    {
                        normalItem.IsEnabled = true;
                    }

                    // Tested before the items are disabled; a selection of id 3 or 4 is marked for
                    // clearing, after which Excecute asks for a fin space again.
                    if (selectedFinSpace == lowItem || selectedFinSpace == flatItem)
                    {
                        resetSelectedFinSpace = true;
                    }

                    if (lowItem != null)
                    {
                        lowItem.IsEnabled = false;
                    }

                    if (flatItem != null)
                    {
                        flatItem.IsEnabled = false;
                    }
                }
                else if (selectedFanDiameter == 42)
                {
                    // A 42 cm fan fits every fin space except id 4.
                    if (denseItem != null)
                    {
                        denseItem.IsEnabled = true;
                    }

                    if (normalItem != null)
                    {
                        normalItem.IsEnabled = true;
                    }

                    if (lowItem != null)
                    {
                        lowItem.IsEnabled = true;
                    }

                    if (selectedFinSpace == flatItem)
                    {
                        resetSelectedFinSpace = true;
                    }

                    if (flatItem != null)
                    {
                        flatItem.IsEnabled = false;
                    }
                }
                else if (selectedFanDiameter == 50)
                {
                    // 50 and 63 cm fans fit every fin space, so all four are enabled again.
                    if (denseItem != null)
                    {
                        denseItem.IsEnabled = true;
                    }

                    if (normalItem != null)
                    {
                        normalItem.IsEnabled = true;
                    }
  
                    if (lowItem != null)
                    {
                        lowItem.IsEnabled = true;
                    }

                    if (flatItem != null)
                    {
                        flatItem.IsEnabled = true;
                    }
                }
                else if (selectedFanDiameter == 63)
                {
                    if (denseItem != null)
                    {
                        denseItem.IsEnabled = true;
                    }

                    if (normalItem != null)
                    {
                        normalItem.IsEnabled = true;
                    }
  
                    if (lowItem != null)
                    {
                        lowItem.IsEnabled = true;
                    }

                    if (flatItem != null)
                    {
                        flatItem.IsEnabled = true;
                    }
                }
            }
            #endregion refresh item

            #region reset select value
            // Clearing is done after all enabled flags are set, so the list never keeps a disabled
            // item selected.
            if (resetSelectedFinSpace)
            {
                (this._finSpaceBlock.Content as ListInputBlockViewModel).SelectedItem = null;
            }
            #endregion reset select value
        }

        private void RefreshFanDiameterList()
        {
            var selectedFinSpace = (this._finSpaceBlock.Content as ListInputBlockViewModel).SelectedItemContent as FinSpace;

            var selectedFanDiameter = (this._fanDiameterBlock.Content as ListInputBlockViewModel).SelectedItem;
            bool resetSelectedFanDiameter = false;
            
            // The "@all" item's null content never equals a number, so it is never matched here
            // and is never disabled.
            var fo35Item = (this._fanDiameterBlock.Content as ListInputBlockViewModel).Items.Where(i => (i.Contenct as byte?) == 35).FirstOrDefault();
            var fo42Item = (this._fanDiameterBlock.Content as ListInputBlockViewModel).Items.Where(i => (i.Contenct as byte?) == 42).FirstOrDefault();
            var fo50Item = (this._fanDiameterBlock.Content as ListInputBlockViewModel).Items.Where(i => (i.Contenct as byte?) == 50).FirstOrDefault();
            var fo63Item = (this._fanDiameterBlock.Content as ListInputBlockViewModel).Items.Where(i => (i.Contenct as byte?) == 63).FirstOrDefault();

            if (selectedFinSpace == null)
            {
                if (fo35Item != null)
                {
                    fo35Item.IsEnabled = true;
                }

                if (fo42Item != null)
                {
                    fo42Item.IsEnabled = true;
                }

                if (fo50Item != null)
                {
                    fo50Item.IsEnabled = true;
                }

                if (fo63Item != null)
                {
                    fo63Item.IsEnabled = true;
                }
            }
            else if (selectedFinSpace.FinSpaceId == 1)
            {
                if (fo35Item != null)
                {
                    fo35Item.IsEnabled = true;
                }

                if (fo42Item != null)
                {
                    fo42Item.IsEnabled = true;
                }

                if (fo50Item != null)
                {
                    fo50Item.IsEnabled = true;
                }

                if (fo63Item != null)
                {
                    fo63Item.IsEnabled = true;
                }
            }
            else if (selectedFinSpace.FinSpaceId == 2)
            {
                if (fo35Item != null)
                {
                    fo35Item.IsEnabled = true;
                }

                if (fo42Item != null)
                {
                    fo42Item.IsEnabled = true;
                }

                if (fo50Item != null)
                {
                    fo50Item.IsEnabled = true;
                }

                if (fo63Item != null)
                {
                    fo63Item.IsEnabled = true;
                }
            }
            else if (selectedFinSpace.FinSpaceId == 3)
            {
                // Fin space id 3 rules out the 35 cm fan; the check comes before disabling so the
                // selection is reset if it was 35.
                if (selectedFanDiameter == fo35Item)
                {
                    resetSelectedFanDiameter = true;
                }

                if (fo35Item != null)
                {
                    fo35Item.IsEnabled = false;
                }

                if (fo42Item != null)
                {
                    fo42Item.IsEnabled = true;
                }

                if (fo50Item != null)
                {
                    fo50Item.IsEnabled = true;
                }

                if (fo63Item != null)
                {
                    fo63Item.IsEnabled = true;
                }
            }
            else if (selectedFinSpace.FinSpaceId == 4)
            {
                // Fin space id 4 rules out both 35 and 42 cm fans.
                if (selectedFanDiameter == fo35Item || selectedFanDiameter == fo42Item)
                {
                    resetSelectedFanDiameter = true;
                }

                if (fo35Item != null)
                {
                    fo35Item.IsEnabled = false;
                }

                if (fo42Item != null)
                {
                    fo42Item.IsEnabled = false;
                }

                if (fo50Item != null)
                {
                    fo50Item.IsEnabled = true;
                }

                if (fo63Item != null)
                {
                    fo63Item.IsEnabled = true;
                }
            }

            // Unlike the fin-space reset, this falls back to Items[0], the "@all" entry, so a
            // diameter stays selected and the filter is simply lifted.
            if (resetSelectedFanDiameter)
            {
                (this._fanDiameterBlock.Content as ListInputBlockViewModel).SelectedItem =
                    (this._fanDiameterBlock.Content as ListInputBlockViewModel).Items[0];
            }
        }
    }
}
