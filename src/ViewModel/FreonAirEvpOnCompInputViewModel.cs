/*
 * Builds the input form that picks evaporators to match a chosen compressor, and runs that
 * selection. The form has up to six expander blocks: refrigerant, evaporator usage, compressor
 * type, compressor model, weather condition and evaporator count. The selection-changed handlers
 * cascade through them: refrigerant enables or disables usages, usage rebuilds the model and count
 * lists, compressor type rebuilds the models, and the model sets the valid compressor counts.
 * Every handler reads the current choices back from the block fields. Excecute checks every block
 * and then either reports the errors or runs a selector and dealer that fill the result and sheet
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// SelectorType decides the layout throughout. In MultiCircuitsEvaporators mode there is no
    /// weather block, the model block gets a count box, and Excecute uses the multi-circuit
    /// selector and dealer.
    /// </summary>
    public class FreonAirEvpOnCompInputViewModel :AutoGenerateSelectorViewModel
    {
        /// <summary>
        /// Built once in the constructor and exposed through DeviceSelector. Excecute builds its
        /// own selectors with the validated inputs and does not use this one.
        /// </summary>
        FreonAirEvpOnCompSelector _freonAirEvpOnCompSelector;

        private ExpanderDataInputBlockViewModel _refrigrantBlock;
        private ExpanderDataInputBlockViewModel _evaporatorUsageBlock;
        private ExpanderDataInputBlockViewModel _compressorTypeBlock;
        private ExpanderDataInputBlockViewModel _compressorModelBlock;
        private ExpanderDataInputBlockViewModel _weatherConditionBlock;
        private ExpanderDataInputBlockViewModel _evaporatorCountBlock;

        /// <summary>
        /// The weather list item whose WeatherConditionId is 3, which RefreshWarningState marks. It
        /// stays null in multi-circuit mode because no weather block is built.
        /// </summary>
        private ListItemViewModel _weatherItemForWarning;

        public FreonAirEvpOnCompInputViewModel(EvaporatorSelectorType selectorType) : base()
        {
            // Set before InitializeBlock because the list filters and the block layout read
            // SelectorType.
            SelectorType = selectorType;
            _freonAirEvpOnCompSelector = new FreonAirEvpOnCompSelector(selectorType);

            //create control.
            InitializeBlock();
        }

        public EvaporatorSelectorType SelectorType { get; private set; }
        protected override IDeviceSelector DeviceSelector
        {
            get { return _freonAirEvpOnCompSelector; }
        }

        protected override IDeviceDealer DeviceDealer
        {
            // No dealer is exposed here; Excecute chooses its dealer locally for each mode.
            get { return null; }
        }

        private void InitializeBlock()
        {
            // One repository instance feeds every list built below.
            DeviceRepository repository = new DeviceRepository();

            //refrigrant.
            ListInputBlockViewModel refrigrantContent = new ListInputBlockViewModel();
            refrigrantContent.VisualType = ListVisualType.ComboBox;
            // Handlers are attached before any selection is made, so the initial selections at the
            // end of this method run the same cascade as user choices.
            refrigrantContent.SelectedItemChanged += refrigrant_SelectedItemChanged;
            foreach (var item in repository.GetRefrigrants())
            {
                // Multi-circuit mode leaves out the refrigerant with RefrigrantId 2; every other
                // mode lists all refrigerants.
                if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators ||
                item.RefrigrantId != 2)
                    refrigrantContent.Items.Add(new ListItemViewModel(item, item.Title));
            }
            _refrigrantBlock = new ExpanderDataInputBlockViewModel(refrigrantContent) { Header = "@refrigerant" };
            DataInputBlocks.Add(_refrigrantBlock);

            //evaporatorUsage.
            ListInputBlockViewModel evpUsageContent = new ListInputBlockViewModel();
            evpUsageContent.VisualType = ListVisualType.RadioButton;
            evpUsageContent.SelectedItemChanged += evaporatorUsage_SelectedItemChanged;
            // For ArtecEvaporator, usages 5 and 6 are left out; every other selector type lists
            // all usages.
            foreach (var item in repository.GetEvaporatorUsages().Where(i => SelectorType != EvaporatorSelectorType.ArtecEvaporator ||
                (SelectorType == EvaporatorSelectorType.ArtecEvaporator && i.EvaporatorUsageId != 5 && i.EvaporatorUsageId != 6)))
            {
                evpUsageContent.Items.Add(new ListItemViewModel(item, item.TitleKey, item.CommentKey));
            }
            _evaporatorUsageBlock = new ExpanderDataInputBlockViewModel(evpUsageContent) { Header = "@evaporator_usage" };
            DataInputBlocks.Add(_evaporatorUsageBlock);

            //compressor type.
            ListInputBlockViewModel compTypeContent = new ListInputBlockViewModel();
            compTypeContent.SelectedItemChanged += compressorType_SelectedItemChanged;
            compTypeContent.VisualType = ListVisualType.RadioButton;
            foreach (var item in repository.GetCompressorTypes())
            {
                compTypeContent.Items.Add(new ListItemViewModel(item, item.Name));
            }
            _compressorTypeBlock = new ExpanderDataInputBlockViewModel(compTypeContent) { Header = "@compressor_type" };
            DataInputBlocks.Add(_compressorTypeBlock);

            //comp model
            ComboBoxWithItemCountInputBlockViewModel compModelContent = new ComboBoxWithItemCountInputBlockViewModel();
            compModelContent.SelectedItemChanged += compressorModel_SelectedItemChanged;
            // The count box exists only in multi-circuit mode, and Excecute reads Count only in
            // that mode.
            if (SelectorType == EvaporatorSelectorType.MultiCircuitsEvaporators)
                compModelContent.HasCountBlock = true;
            else
                compModelContent.HasCountBlock = false;
            _compressorModelBlock = new ExpanderDataInputBlockViewModel(compModelContent) { Header = "@compressor_model" };
            DataInputBlocks.Add(_compressorModelBlock);

            // In multi-circuit mode _weatherConditionBlock stays null, so every later use of it
            // sits behind this same test.
            if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators)
            {
                //weather condition.
                ListInputBlockViewModel weatherContent = new ListInputBlockViewModel();
                weatherContent.SelectedItemChanged += weatherCondition_SelectedItemChanged;
                weatherContent.VisualType = ListVisualType.RadioButton;
                foreach (var item in repository.GetWeatherConditions())
                {
                    weatherContent.Items.Add(new ListItemViewModel(item, item.TitleKey));
                }
                _weatherConditionBlock = new ExpanderDataInputBlockViewModel(weatherContent) { Header = "@weather_condition" };
                DataInputBlocks.Add(_weatherConditionBlock);

                _weatherItemForWarning = weatherContent.Items.Where(i => (i.Contenct as WeatherCondition).WeatherConditionId == 3).FirstOrDefault();
            }

            //evaporator count.
            ListInputBlockViewModel evpCountContent = new ListInputBlockViewModel();
            // Starts with a single hidden item, 1. RefreshEvaporatorCount replaces the items
            // whenever the usage changes.
            evpCountContent.VisualType = ListVisualType.ComboBox;
            evpCountContent.Items.Add(new ListItemViewModel(1, "1"));
            _evaporatorCountBlock = new ExpanderDataInputBlockViewModel(evpCountContent) { Header = "@evaporator_count" };
            _evaporatorCountBlock.IsVisible = false;
            DataInputBlocks.Add(_evaporatorCountBlock);

            //initialize select.
            refrigrantContent.SelectedItem = refrigrantContent.Items.Where(i => (i.Contenct as Refrigrant).RefrigrantId == 1).FirstOrDefault();
            // Initial selections run last, after every block exists, because each assignment fires
            // handlers that read the other blocks. Multi-circuit mode preselects usage 6, the only
            // usage RefreshEvaporatorUsageList leaves enabled there. Other modes leave usage
            // empty, so the model list stays empty until the user picks a usage. The compressor
            // type is then set to 1, which builds the model list once both usage and type are
            // known.
            if (SelectorType == EvaporatorSelectorType.MultiCircuitsEvaporators)
                evpUsageContent.SelectedItem = evpUsageContent.Items.Where(i => (i.Contenct as EvaporatorUsage).EvaporatorUsageId == 6).FirstOrDefault();
            compTypeContent.SelectedItem = compTypeContent.Items.Where(i => (i.Contenct as CompressorType).CompressorTypeId == 1).FirstOrDefault();
            evpCountContent.SelectedItem = evpCountContent.Items[0];
        }

        /// <summary>
        /// Clears every block's ErrorMessage before checking it, so errors from a previous run
        /// disappear. Returns -1 with ErrorMessage set if any input is missing. Otherwise it
        /// returns the number of results, which can be 0.
        /// </summary>
        public override int Excecute()
        {
            ErrorMessage = null;
            bool isValid = true;

            _refrigrantBlock.ErrorMessage = string.Empty;
            Refrigrant refrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Refrigrant;
            if (refrigrant == null)
            {
                isValid = false;
                _refrigrantBlock.ErrorMessage = "@error_choose_item";
            }

            _evaporatorUsageBlock.ErrorMessage = string.Empty;
            EvaporatorUsage evpUsage = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as EvaporatorUsage;
            if (evpUsage == null)
            {
                isValid = false;
                _evaporatorUsageBlock.ErrorMessage="@error_choose_item";
            }

            _compressorTypeBlock.ErrorMessage = string.Empty;
            CompressorType compType = (_compressorTypeBlock.Content as ListInputBlockViewModel).SelectedItemContent as CompressorType;
            if (compType == null)
            {
                isValid = false;
                _compressorTypeBlock.ErrorMessage = "@error_choose_item";
            }

            _compressorModelBlock.ErrorMessage = string.Empty;
            var content = (_compressorModelBlock.Content as ComboBoxWithItemCountInputBlockViewModel);
            CompressorModel compModel = (content as ListInputBlockViewModel).SelectedItemContent as CompressorModel;
            if (compModel == null)
            {
                isValid = false;
                _compressorModelBlock.ErrorMessage = "@error_choose_item";
            }
            // Stays 0 outside multi-circuit mode; only the multi-circuit selector uses it.
            int compCount = 0;
            if (SelectorType == EvaporatorSelectorType.MultiCircuitsEvaporators)
            {
                int? val = content.Count;
                if (!val.HasValue)
                {
                    isValid = false;
                    string err = _compressorModelBlock.ErrorMessage;
                    string newErr = "@error_choose_count";
                    // The count error is joined after any model error with a newline, so one block
                    // can carry both errors.
                    _compressorModelBlock.ErrorMessage = !string.IsNullOrEmpty(err) ? string.Format("{0}\n{1}", err, newErr) : newErr;
                }
                else
                    compCount = val.Value;
            }

            WeatherCondition weatherCondition = null;
            if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators)
            {
                _weatherConditionBlock.ErrorMessage = string.Empty;
                weatherCondition = (_weatherConditionBlock.Content as ListInputBlockViewModel).SelectedItemContent as WeatherCondition;
                if (weatherCondition == null)
                {
                    isValid = false;
                    _weatherConditionBlock.ErrorMessage = "@error_choose_item";
                }
            }

            _evaporatorCountBlock.ErrorMessage = string.Empty;
            int evpCount = 0;
            // Items in this list hold boxed ints. The as int? cast unboxes the selected one, or
            // gives null when nothing is selected.
            int? evpCountValue = (_evaporatorCountBlock.Content as ListInputBlockViewModel).SelectedItemContent as int?;
            if (!evpCountValue.HasValue)
            {
                isValid = false;
                _evaporatorCountBlock.ErrorMessage = "@error_choose_item";
            }
            else
                evpCount = evpCountValue.Value;

            if (!isValid)
            {
                List<string> messageItems = new List<string>();
                StringBuilder message = new StringBuilder();
                int index = 0;

                foreach (var item in DataInputBlocks)
                {
                    if (!string.IsNullOrEmpty(item.ErrorMessage))
                    {
                        // Split with no arguments splits on any whitespace, so a newline-joined
                        // model and count error becomes two entries.
                        var msgs = item.ErrorMessage.Split();
                        foreach (var msg in msgs)
                        {
                            // Each error becomes one bulleted line with two placeholders, the
                            // header at an even index and the message at the next odd one. For
                            // example, a missing refrigerant plus both model errors gives {0}:{1},
                            // {2}:{3} and {4}:{5}. The matching items are @refrigerant,
                            // @error_choose_item, @compressor_model, @error_choose_item,
                            // @compressor_model and @error_choose_count.
                            message.Append("● {" + index + "} : {" + (index + 1) + "}");
                            messageItems.Add(item.Header);
                            messageItems.Add(msg);
                            message.AppendLine();

                            index += 2;
                        }
                    }
                }

                ErrorMessage = new Message(message.ToString(), messageItems);
                return -1;
            }

            IEnumerable<IDeviceResultInfo> freonWaterEvpOnCalcs = new IDeviceResultInfo[0];
            IDeviceDealer dealer = null;
            if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators)
            {
                DeviceRepository repository = new DeviceRepository();
                // Refrigerant 4 uses the capacity rows of refrigerant 3. The total capacity is
                // shared across evaporators. Example: 12 capacity with 3 evaporators asks for 4
                // per unit. With no row for the inputs the required capacity is 0, which no device
                // matches.
                double reqCapacity = (repository.GetEvpCompressorCapacities().Where(i =>
                    (refrigrant.RefrigrantId == 4 ? 3 : refrigrant.RefrigrantId) == i.Refrigrant.RefrigrantId
                    && compModel.CompressorModelID == i.CompressorModel.CompressorModelID
                    && evpUsage.EvaporatorUsageId == i.EvaporatorUsage.EvaporatorUsageId
                    && weatherCondition.WeatherConditionId == i.WeatherCondition.WeatherConditionId
                ).FirstOrDefault()?.Capacity ?? 0) / evpCount;

                    // A new selector is built from the validated inputs, and the base view model's
                    // Target is passed on to it.
                    freonWaterEvpOnCalcs = new FreonAirEvpOnCompSelector(SelectorType, refrigrant, evpUsage, reqCapacity) { Target = Target }.SelectDevice();
                dealer = new FreonAirEvaporatorDealer();
            }
            else
            {
                // The multi-circuit selector receives only the compressor model, compressor count
                // and refrigerant.
                freonWaterEvpOnCalcs = new FreonAirMultiCircuitsEvpsOnCompSelector()
                {
                    Compressor = compModel,
                    CompressorCount = compCount,
                    Refrigrant = refrigrant
                }.SelectDevice();
                dealer = new FreonAirMultiCircuitsEvaporatorsDealer();
            }

            // Old results are cleared before the new ones are added. The dealer runs only after
            // that, so its sheets describe the current results.
            ResultsSource.Clear();

            foreach (var item in freonWaterEvpOnCalcs)
            {
                ResultsSource.Add(item);
            }

            var resultSheets = dealer.GetResultSheets(Results);
            // The previous sheets are replaced entirely by those built for this run.
            ResultSheetsSource.Clear();

            foreach (var item in resultSheets)
            {
                ResultSheetsSource.Add(item);
            }

            return Results.Count;
        }

        //event methods.
        void refrigrant_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshEvaporatorUsageList();
            RefreshWarningState();
        }
        /// <summary>
        /// Order matters here: the model list, the evaporator count and then the warning each read
        /// the newly selected usage.
        /// </summary>
        void evaporatorUsage_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCompressorModelList();
            RefreshEvaporatorCount();
            RefreshWarningState();
        }
        void compressorType_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCompressorModelList();
        }
        void compressorModel_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCompressorCount();
        }
        void weatherCondition_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshWarningState();
        }
        //private methods
        private void RefreshEvaporatorUsageList()
        {
            // Rules for which usages stay enabled depend on the refrigerant and the mode. A
            // selected usage that becomes disabled is cleared, while a usage that is still allowed
            // stays selected.
            Refrigrant selectedRefrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Refrigrant;
            var usageItems = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).Items;
            var currentSelectedUsageItem = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItem;
            bool hasSelectInvalidItem = false;

            // With no refrigerant, every usage is disabled and the selection is cleared.
            if (selectedRefrigrant == null)
            {
                foreach (var item in usageItems)
                {
                    item.IsEnabled = false;
                }

                (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItem = null;
                return;
            }

            // Multi-circuit mode enables only usage 6.
            if (SelectorType == EvaporatorSelectorType.MultiCircuitsEvaporators)
            {
                foreach (var item in usageItems)
                {
                    bool isengaged = (item.Contenct as EvaporatorUsage).EvaporatorUsageId == 6;
                    if (isengaged)
                        item.IsEnabled = true;
                    else
                    {
                        if (currentSelectedUsageItem == item)
                            hasSelectInvalidItem = true;

                        item.IsEnabled = false;
                    }
                }
            }
            else
            {
                foreach (var item in usageItems)
                {
                    int usageId = (item.Contenct as EvaporatorUsage).EvaporatorUsageId;
                    // Refrigerant 2 disables usages 4, 5 and 6; every other refrigerant enables
                    // all usages.
                    if (selectedRefrigrant.RefrigrantId == 2
                        && (usageId == 4 || usageId == 5 || usageId == 6))
                    {
                        if (currentSelectedUsageItem == item)
                            hasSelectInvalidItem = true;

                        item.IsEnabled = false;
                        continue;
                    }

                    item.IsEnabled = true;
                }
            }

            // The selection is cleared only when the chosen usage was just disabled.
            if (hasSelectInvalidItem)
                (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItem = null;
        }

        private void RefreshCompressorModelList()
        {
            // The previous model is read before Items.Clear because clearing removes the selected
            // item.
            CompressorModel previousCompressorModel = (_compressorModelBlock.Content as ListInputBlockViewModel).SelectedItemContent as CompressorModel;
            EvaporatorUsage selectedUsage = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as EvaporatorUsage;
            CompressorType selectedCompressorType = (_compressorTypeBlock.Content as ListInputBlockViewModel).SelectedItemContent as CompressorType;
            ListInputBlockViewModel compContent = _compressorModelBlock.Content as ListInputBlockViewModel;

            compContent.Items.Clear();

            IEnumerable<CompressorModel> models = null;
            // If usage or type is missing, models stays null, so the list is left empty and the
            // selection is not touched.
            if (selectedUsage != null && selectedCompressorType != null)
            {
                // Outside multi-circuit mode, models come from the capacity rows for the chosen
                // usage, de-duplicated and then filtered by compressor type. In multi-circuit mode
                // every compressor in the count rows is offered, whatever the usage and type.
                if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators)
                    models = new DeviceRepository().GetEvpCompressorCapacities()
                        .Where(i => i.EvaporatorUsage.EvaporatorUsageId == selectedUsage.EvaporatorUsageId)
                        .Select(i => i.CompressorModel).Distinct()
                        .Where(i => i.CompressorType.CompressorTypeId == selectedCompressorType.CompressorTypeId);
                else
                    models = new DeviceRepository().GetMCEvpsCompressorCounts().Select(i => i.Compressor);
            }

            if (models != null)
            {
                foreach (var item in models)
                {
                    compContent.Items.Add(new ListItemViewModel(item, item.Model));
                }

                // The previous model is matched by CompressorModelID because the list holds new
                // item wrappers. FirstOrDefault gives null when that model is no longer offered.
                if (previousCompressorModel != null)
                    compContent.SelectedItem = compContent.Items.Where(i => (i.Contenct as CompressorModel).CompressorModelID == previousCompressorModel.CompressorModelID).FirstOrDefault();
                else
                    compContent.SelectedItem = null;
            }
        }

      
        private void RefreshEvaporatorCount()
        {
            // Read before clearing so the count can be restored. Usage null or 6 hides the block
            // and forces a count of 1. Any other usage shows counts 1 to 4, keeps the previous
            // count and otherwise defaults to 1. For example, a previous 3 stays 3, and a previous
            // 1 from the hidden state stays 1.
            int? previousEvaporatorCount = (_evaporatorCountBlock.Content as ListInputBlockViewModel).SelectedItemContent as int?;
            EvaporatorUsage selectedUsage = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as EvaporatorUsage;
            ListInputBlockViewModel countContent = _evaporatorCountBlock.Content as ListInputBlockViewModel;

            (_evaporatorCountBlock.Content as ListInputBlockViewModel).Items.Clear();

            if (selectedUsage == null || selectedUsage.EvaporatorUsageId == 6)
            {
                _evaporatorCountBlock.IsVisible = false;

                countContent.Items.Add(new ListItemViewModel(1, "1"));
                countContent.SelectedItem = countContent.Items[0];
            }
            else
            {
                _evaporatorCountBlock.IsVisible = true;

                for (int i = 1; i <= 4; i++)
                {
                    countContent.Items.Add(new ListItemViewModel(i, i.ToString()));
                }

                if (previousEvaporatorCount != null)
                    countContent.SelectedItem = countContent.Items.Where(i => (i.Contenct as int?).Value == previousEvaporatorCount.Value).FirstOrDefault();
                else
                    countContent.SelectedItem = countContent.Items[0];
            }
        }

        private void RefreshCompressorCount()
        {
            // Only multi-circuit mode has a count box.
            if (SelectorType != EvaporatorSelectorType.MultiCircuitsEvaporators)
                return;

            int? previousCount = (_compressorModelBlock.Content as ComboBoxWithItemCountInputBlockViewModel).Count;
            CompressorModel selectedCompressor = (_compressorModelBlock.Content as ComboBoxWithItemCountInputBlockViewModel).SelectedItemContent as CompressorModel;
            ComboBoxWithItemCountInputBlockViewModel compContent = _compressorModelBlock.Content as ComboBoxWithItemCountInputBlockViewModel;

            (compContent as ComboBoxWithItemCountInputBlockViewModel).ValidCounts.Clear();
            if (selectedCompressor != null)
            {
                MCEvpsCompressorCount compCount = new DeviceRepository().GetMCEvpsCompressorCounts().Where(i => i.Compressor.CompressorModelID == selectedCompressor.CompressorModelID).FirstOrDefault();
                if (compCount != null)
                {
                    // Inclusive range: MinCount 2 and MaxCount 4 give 2, 3 and 4. If no row exists
                    // for the compressor, the list stays empty.
                    for (int i = compCount.MinCount; i <= compCount.MaxCount; i++)
                    {
                        compContent.ValidCounts.Add(i);
                    }
                }

                //set selected index.
                if (previousCount != null && compContent.ValidCounts.Contains(previousCount.Value))
                {
                    compContent.Count = previousCount.Value;
                }
                else
                {
                    compContent.Count = null;
                }
            }
        }

        private void RefreshWarningState()
        {
            // Skipped in multi-circuit mode because neither the weather block nor
            // _weatherItemForWarning exists there.
            if (SelectorType == EvaporatorSelectorType.MultiCircuitsEvaporators)
                return;

            Refrigrant selectedRefrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Refrigrant;
            EvaporatorUsage selectedUsage = (_evaporatorUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as EvaporatorUsage;
            WeatherCondition selectedWeather = (_weatherConditionBlock.Content as ListInputBlockViewModel).SelectedItemContent as WeatherCondition;
            // A missing selection maps to 0, which matches none of the tested ids, so the warning
            // clears.
            int refId = selectedRefrigrant != null ? selectedRefrigrant.RefrigrantId : 0;
            int usageId = selectedUsage != null ? selectedUsage.EvaporatorUsageId : 0;
            int weatherId = selectedWeather != null ? selectedWeather.WeatherConditionId : 0;

            // The warning on the weather item with id 3 is shown only when refrigerant 1, usage 6
            // and that weather item are all selected.
            if ((_weatherItemForWarning.Contenct as WeatherCondition).WeatherConditionId == weatherId
                    && refId == 1 && usageId == 6)
            {
                _weatherItemForWarning.HasWarning = true;
                _weatherItemForWarning.CommentLanguageKey = "@warning_weather_condition";
            }
            else
            {
                _weatherItemForWarning.HasWarning = false;
                _weatherItemForWarning.CommentLanguageKey = null;
            }
        }
    }
}
