/*
 * Collects a Freon air-condenser selection from compressor-based inputs: refrigerant, condenser
 * usage, compressor type, compressor model and weather condition. The list blocks are chained
 * through SelectedItemChanged handlers. A refrigerant change enables or disables usage options,
 * and a usage or compressor-type change rebuilds the model list from the repository's condenser
 * compressor capacity rows. Excecute checks that every list has a selection, reports failures as
 * one bulleted Message and returns -1. Otherwise it looks up the capacity row for the chosen
 * inputs, derives three factors from weather and usage, runs FreonAirCndOnCalcSelector and the
 * dealer, and returns the result count.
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
    public class FreonAirCndOnCompInputViewModel : AutoGenerateSelectorViewModel
    {
        /// <summary>
        /// These fields keep the blocks that are also in DataInputBlocks; the change handlers and
        /// Excecute reach each block's content through them.
        /// </summary>
        private ExpanderDataInputBlockViewModel _refrigrantBlock;
        private ExpanderDataInputBlockViewModel _condenserUsageBlock;
        private ExpanderDataInputBlockViewModel _compressorTypeBlock;
        private ExpanderDataInputBlockViewModel _compressorModelBlock;
        private ExpanderDataInputBlockViewModel _weatherConditionBlock;
        private ExpanderDataInputBlockViewModel _condenserBaseBlock;

        public FreonAirCndOnCompInputViewModel(CondenserType condenserType)
            : base()
        {
            CondenserType = condenserType;
            InitializeBlock();
        }

        #region Overriden

        public CondenserType CondenserType { get; set; }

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
            var drvier = new DeviceRepository();

            // สารทำความเย็น
            ListInputBlockViewModel refrigrantContent = new ListInputBlockViewModel();
            refrigrantContent.VisualType = ListVisualType.ComboBox;
            // Handlers are attached before the items exist, and they read other block fields. For
            // that reason, the defaults are assigned only at the end, once every block field has
            // been set.
            refrigrantContent.SelectedItemChanged += new EventHandler<EventArgs>(refrigrant_SelectedItemChanged);
            foreach (var item in drvier.GetRefrigrants())
            {
                refrigrantContent.Items.Add(new ListItemViewModel(item, item.Title));
            }
            _refrigrantBlock = new ExpanderDataInputBlockViewModel(refrigrantContent) { Header = "@refrigerant" };
            DataInputBlocks.Add(_refrigrantBlock);

            // CondenserUsage
            ListInputBlockViewModel condenserUsageContent = new ListInputBlockViewModel();
            condenserUsageContent.VisualType = ListVisualType.RadioButton;
            condenserUsageContent.SelectedItemChanged += new EventHandler<EventArgs>(condenserUsage_SelectedItemChanged);
            foreach (var item in drvier.GetCondenserUsages())
            {
                condenserUsageContent.Items.Add(new ListItemViewModel(item, item.TitleKey));
            }
            _condenserUsageBlock = new ExpanderDataInputBlockViewModel(condenserUsageContent) { Header = "@condenser_usage" };
            DataInputBlocks.Add(_condenserUsageBlock);

            // CompressorType
            ListInputBlockViewModel compressorTypeContent = new ListInputBlockViewModel();
            compressorTypeContent.SelectedItemChanged += new EventHandler<EventArgs>(compressorType_SelectedItemChanged);
            compressorTypeContent.VisualType = ListVisualType.RadioButton;
            foreach (var item in drvier.GetCompressorTypes())
            {
                compressorTypeContent.Items.Add(new ListItemViewModel(item, item.Name));
            }
            _compressorTypeBlock = new ExpanderDataInputBlockViewModel(compressorTypeContent) { Header = "@compressor_type" };
            DataInputBlocks.Add(_compressorTypeBlock);
            // CompressorModel
            ComboBoxWithItemCountInputBlockViewModel compressorModelContent = new ComboBoxWithItemCountInputBlockViewModel();
            compressorModelContent.HasCountBlock = false;
            _compressorModelBlock = new ExpanderDataInputBlockViewModel(compressorModelContent) { Header = "@compressor_model" };
            DataInputBlocks.Add(_compressorModelBlock);
            // WeatherCondition
            ListInputBlockViewModel weatherConditionContent = new ListInputBlockViewModel();
            weatherConditionContent.SelectedItemChanged += new EventHandler<EventArgs>(weatherCondition_SelectedItemChanged);
            weatherConditionContent.VisualType = ListVisualType.RadioButton;
            foreach (var item in drvier.GetWeatherConditions())
            {
                weatherConditionContent.Items.Add(new ListItemViewModel(item, item.TitleKey));
            }
            _weatherConditionBlock = new ExpanderDataInputBlockViewModel(weatherConditionContent) { Header = "@weather_condition" };
            DataInputBlocks.Add(_weatherConditionBlock);

            // CondenserBase
            ListInputBlockViewModel condenserBaseContent = new ListInputBlockViewModel();
            condenserBaseContent.VisualType = ListVisualType.ComboBox;
            condenserBaseContent.Items.Add(new ListItemViewModel("SHORT", "@short"));
            condenserBaseContent.Items.Add(new ListItemViewModel("LONG", "@long"));
            _condenserBaseBlock = new ExpanderDataInputBlockViewModel(condenserBaseContent) { Header = "@condenser_base" };



            // The defaults are refrigerant id 1 and compressor type id 1; no default is set here
            // for usage, weather or model, and a missing id leaves its list unselected.
            refrigrantContent.SelectedItem = refrigrantContent.Items.Where(i => (i.Contenct as Boomerang.Model.Device.Refrigrant).RefrigrantId == 1).FirstOrDefault();
            compressorTypeContent.SelectedItem = compressorTypeContent.Items.Where(i => (i.Contenct as Boomerang.Model.Device.CompressorType).CompressorTypeId == 1).FirstOrDefault();
        }


        #region Events

        void refrigrant_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCondenserUsageList();
        }

        void compressorType_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCompressorModelList();
        }

        void condenserUsage_SelectedItemChanged(object sender, EventArgs e)
        {
            RefreshCompressorModelList();
        }

        /// <summary>
        /// Weather affects no other list; it is read only in Excecute.
        /// </summary>
        void weatherCondition_SelectedItemChanged(object sender, EventArgs e)
        {
            //  NOOP
        }

        #endregion

        /// <summary>
        /// Applies the refrigerant's restrictions to the usage list by toggling IsEnabled rather
        /// than removing items, so the items and their order stay the same.
        /// </summary>
        private void RefreshCondenserUsageList()
        {
            var refrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Model.Device.Refrigrant;

            var condenserUsageUsageListContent = (_condenserUsageBlock.Content as ListInputBlockViewModel).Items;
            var previousSelectedUsage = (_condenserUsageBlock.Content as ListInputBlockViewModel).SelectedItem;
            bool isRemovePreviousSelectedUsage = false;

            // With no refrigerant, every usage is disabled and the selection is cleared, so no
            // usage can be chosen until a refrigerant is.
            if (refrigrant == null)
            {
                foreach (var item in condenserUsageUsageListContent)
                {
                    item.IsEnabled = false;
                }
                (_condenserUsageBlock.Content as ListInputBlockViewModel).SelectedItem = null;
                return;
            }

            foreach (var item in condenserUsageUsageListContent)
            {
                int usageId = (item.Contenct as Model.Device.CondenserUsage).CondenserUsageId;
                // Refrigerant id 2 disables usages 1 and 4, and every other refrigerant re-enables
                // all usages, undoing an earlier restriction. For example, switching from id 2 to
                // id 1 turns usages 1 and 4 back on.
                if (refrigrant.RefrigrantId == 2)
                {
                    if (usageId == 1 || usageId == 4)
                    {
                        // Records whether the current choice has just been disabled, since a
                        // disabled item should not stay selected.
                        if (previousSelectedUsage == item) isRemovePreviousSelectedUsage = true;
                        item.IsEnabled = false;
                        continue;
                    }
                }

                item.IsEnabled = true;
            }

            // The selection is cleared only when it was on a disabled usage; an allowed choice is
            // kept.
            if (isRemovePreviousSelectedUsage)
            {
                (_condenserUsageBlock.Content as ListInputBlockViewModel).SelectedItem = null;
            }
        }

        /// <summary>
        /// Rebuilds the compressor model list from scratch and keeps the previous model selected
        /// when it is still offered.
        /// </summary>
        private void RefreshCompressorModelList()
        {
            // The previous model is read before Items.Clear so that it can be matched by
            // CompressorModelID afterwards.
            var previousCompressorModel = (_compressorModelBlock.Content as ListInputBlockViewModel).SelectedItemContent as Model.Device.CompressorModel;

            var selectedUsage = (_condenserUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as CondenserUsage;
            var selectedCompressorType = (_compressorTypeBlock.Content as ListInputBlockViewModel).SelectedItemContent as CompressorType;

            var compressorModelListContent = _compressorModelBlock.Content as ListInputBlockViewModel;
            compressorModelListContent.Items.Clear();

            IEnumerable<CompressorModel> compressorModelList = null;


            // Both usage and compressor type must be chosen; otherwise the list stays empty after
            // the clear.
            if (selectedUsage != null && selectedCompressorType != null)
            {
                // Capacity rows for the chosen usage are reduced to their compressor models,
                // repeats are dropped, and the result is filtered to the chosen compressor type.
                // Refrigerant and weather do not narrow this list.
                compressorModelList = new DeviceRepository().GetCndCompressorCapacities()
                  .Where(i => i.CondenserUsage.CondenserUsageId == selectedUsage.CondenserUsageId)
                  .Select(i => i.CompressorModel).Distinct().Where(i => i.CompressorType.CompressorTypeId == selectedCompressorType.CompressorTypeId);
            }

            if (compressorModelList != null)
            {
                foreach (var item in compressorModelList)
                {
                    compressorModelListContent.Items.Add(new ListItemViewModel(item, item.Model));
                }

                // Matching by id rather than by object keeps the choice across rebuilds; if the
                // model is gone, FirstOrDefault yields null and the selection is cleared.
                if (previousCompressorModel != null)
                {
                    compressorModelListContent.SelectedItem = compressorModelListContent.Items.Where(i => (i.Contenct as Boomerang.Model.Device.CompressorModel).CompressorModelID == previousCompressorModel.CompressorModelID).FirstOrDefault();
                }
                else
                {
                    compressorModelListContent.SelectedItem = null;
                }
            }
        }

        public override int Excecute()
        {
            ErrorMessage = null;

            // hasError starts true and any empty selection sets it false; every check still runs
            // so that each empty block gets its own message.
            bool hasError = true;

            _refrigrantBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.Refrigrant refrigrant = (_refrigrantBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.Refrigrant;
            if (refrigrant == null)
            {
                hasError = false;
                _refrigrantBlock.ErrorMessage = "@error_choose_item";
            }


            _condenserUsageBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.CondenserUsage usage = (_condenserUsageBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.CondenserUsage;
            if (usage == null)
            {
                hasError = false;
                _condenserUsageBlock.ErrorMessage = "@error_choose_item";
            }


            _compressorTypeBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.CompressorType compressorType = (_compressorTypeBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.CompressorType;
            if (compressorType == null)
            {
                hasError = false;
                _compressorTypeBlock.ErrorMessage = "@error_choose_item";
            }

            // The model is required like the other lists, and it stays empty until usage and
            // compressor type are set.
            _compressorModelBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.CompressorModel compressorModel = (_compressorModelBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.CompressorModel;
            if (compressorModel == null)
            {
                hasError = false;
                _compressorModelBlock.ErrorMessage = "@error_choose_item";
            }


            _weatherConditionBlock.ErrorMessage = string.Empty;
            Boomerang.Model.Device.WeatherCondition weather = (_weatherConditionBlock.Content as ListInputBlockViewModel).SelectedItemContent as Boomerang.Model.Device.WeatherCondition;
            if (weather == null)
            {
                hasError = false;
                _weatherConditionBlock.ErrorMessage = "@error_choose_item";
            }
            
            // This builds the same kind of message as the capacity-based input: one "● {n} :
            // {n+1}" line per key, with the block header and the key as the two arguments.
            if (!hasError)
            {
                var args = new List<string>();
                var strBuilder = new StringBuilder();
                int argsCount = 0;
                foreach (var item in DataInputBlocks)
                {
                    if (!string.IsNullOrEmpty(item.ErrorMessage))
                    {
                        foreach (var err in item.ErrorMessage.Split())
                        {
                            strBuilder.Append("● {" + argsCount + "} : {" + (argsCount + 1) + "}");
                            args.Add(item.Header);
                            args.Add(err);
                            strBuilder.AppendLine();
                            argsCount += 2;
                        }
                    }
                }
                ErrorMessage = new Boomerang.Common.Message(strBuilder.ToString(), args);
                return -1;
            }

            /////////////
            var repo = new Boomerang.Common.DeviceRepository();
            // Refrigrant 4 uses the capacity rows of refrigrant 3; every other id looks up its own
            // rows. With no row for the inputs the capacity is 0, which no device matches.
            var regrigrantId = refrigrant.RefrigrantId == 4 ? 3 : refrigrant.RefrigrantId;
            // The first row matching the mapped refrigerant, model, usage and weather supplies the
            // capacity; any later matching rows are ignored.
            var capacity = repo.GetCndCompressorCapacities().Where(i => regrigrantId == i.Refrigrant.RefrigrantId
                    && compressorModel.CompressorModelID == i.CompressorModel.CompressorModelID
                    && usage.CondenserUsageId == i.CondenserUsage.CondenserUsageId
                    && weather.WeatherConditionId == i.WeatherCondition.WeatherConditionId)
                .FirstOrDefault()?.Capacity ?? 0;
            /////////////

            float f_tu = 0;
            // These values stand when the weather id is not 1, 2 or 3: f_tu 0, f_ti 0 and f_tk 1.
            double f_ti = 0;
            double f_tk = 1;
            // Each weather case sets f_tu from the usage and a fixed f_ti, and f_tk never changes.
            // For example, weather 2 with usage 3 gives f_tu 12 and f_ti 1.
            switch (weather.WeatherConditionId)
            {
                case 1:
                    {
                        // Usages 1 and 4 take the lowest value in each case, and the following
                        // if/else-if cannot override it because neither branch matches 1 or 4. A
                        // usage id outside 1 to 5 leaves f_tu at 0.
                        if ((usage.CondenserUsageId == 1) || (usage.CondenserUsageId == 4))
                        {
                            f_tu = 13;
                        }

                        if ((usage.CondenserUsageId == 2) || (usage.CondenserUsageId == 3))
                        {
                            f_tu = 14;
                        }
                        else if (usage.CondenserUsageId == 5)
                        {
                            f_tu = 15;
                        }
                        f_ti = 0.96;
                        break;
                    }
                case 2:
                    {
                        if ((usage.CondenserUsageId == 1) || (usage.CondenserUsageId == 4))
                        {
                            f_tu = 11;
                        }

                        if ((usage.CondenserUsageId == 2) || (usage.CondenserUsageId == 3))
                        {
                            f_tu = 12;
                        }
                        else if (usage.CondenserUsageId == 5)
                        {
                            f_tu = 13;
                        }
                        f_ti = 1;
                        break;
                    }
                case 3:
                    {
                        if ((usage.CondenserUsageId == 1) || (usage.CondenserUsageId == 4))
                        {
                            f_tu = 9;
                        }

                        if ((usage.CondenserUsageId == 2) || (usage.CondenserUsageId == 3))
                        {
                            f_tu = 10;
                        }
                        else if (usage.CondenserUsageId == 5)
                        {
                            f_tu = 11;
                        }
                        f_ti = 1.02;
                        break;
                    }
            }

            // capacity, f_tu, f_ti and f_tk are passed in that order, and the selector's results
            // replace the previous contents of ResultsSource.
            var deviceResults = new FreonAirCndOnCalcSelector(refrigrant, capacity, f_tu, f_ti, f_tk)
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

            // Returns -1 only for failed validation; a run with a zero capacity can still return 0
            // here.
            return this.Results.Count;
        }

    }
}
