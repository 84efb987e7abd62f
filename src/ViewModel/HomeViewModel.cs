/*
 * Drives the home screen: it exposes a pair of navigation commands for each of nine pages, plus
 * two language radio-button flags. A "new" command builds a fresh page view model, stores it in a
 * field and passes it to CommonViewModel.Current.NavigateToPage under a fixed title. The matching
 * "last" command passes null under the same title once a stored instance exists, and otherwise
 * falls back to the "new" path. Each selector page is built by a Create method as a small tree of
 * SelectorInputCategoryViewModel nodes that ends in freon air evaporator or condenser inputs. The
 * root's Target is the repository device list filtered by BusinessCategory. The language flags
 * mirror SelectedLanguageIndex on the SettingsViewModel passed to the constructor, and checking
 * one writes the index back and applies the settings.
 */
using System;
using System.Linq;
using Boomerang.ViewModel.Commands;
using Boomerang.Model.Device;
using Boomerang.Common;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Keeps at most one page view model per page kind; running a ShowNew command again replaces
    /// the stored reference with a new instance.
    /// </summary>
    public class HomeViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Backing flags for the two language radio buttons; the constructor sets at most one of
        /// them to true, according to SelectedLanguageIndex.
        /// </summary>
        private bool _englishLanguageIsChecked;
        private bool _persianLanguageIsChecked;
        /// <summary>
        /// Shared settings object read in the constructor and written by SetEnglishLanguage and
        /// SetPersianLanguage; it is dereferenced in the constructor, so a null argument throws
        /// there.
        /// </summary>
        private SettingsViewModel _settingViewModel;
        #endregion

        #region Selectors Fields
        /// <summary>
        /// Most recently created page view model for each page. Each starts null, is assigned only
        /// by its ShowNew method and is never set back to null in this class, which is exactly what
        /// the matching ShowLast method tests.
        /// </summary>
        private ColdRoomViewModel _coldRoom;
        private SelectorManagerViewModel _evaporatorSelector;
        private SelectorManagerViewModel _horizontalCondenserSelector;
        private SelectorManagerViewModel _staticCondenserSelector;
        private SelectorManagerViewModel _multiCircuitsEvaporatorSelector;
        private SelectorManagerViewModel _horizontalCondenser80FanSelector;
        private SelectorManagerViewModel _staticCondenser80FanSelector;
        private SelectorManagerViewModel _brinotroEvaporatorSelector;
        private SelectorManagerViewModel _brinotroStaticCondenserSelector;
        #endregion


        #region Ctor
        public HomeViewModel(SettingsViewModel settingViewModel)
        {
            _settingViewModel = settingViewModel;
            
            // Each of the nine pages gets a new/last command pair bound to the handlers below;
            // these are the only assignments to the command properties in this class.
            ShowNewColdRoomCommand = new ActionCommand(ShowNewColdRoom);
            ShowLastColdRoomCommand = new ActionCommand(ShowLastColdRoom);
            ShowNewEvaporatorSelectorCommand = new ActionCommand(ShowNewEvaporatorSelector);
            ShowLastEvaporatorSelectorCommand = new ActionCommand(ShowLastEvaporatorSelector);
            ShowNewHorizontalCondenserSelectorCommand = new ActionCommand(ShowNewHorizontalCondenserSelector);
            ShowLastHorizontalCondenserSelectorCommand = new ActionCommand(ShowLastHorizontalCondenserSelector);
            ShowNewStaticCondenserSelectorCommand = new ActionCommand(ShowNewStaticCondenserSelector);
            ShowLastStaticCondenserSelectorCommand = new ActionCommand(ShowLastStaticCondenserSelector);
            ShowNewMultiCircuitsEvaporatorSelectorCommand = new ActionCommand(ShowNewMultiCircuitsEvaporatorSelector);
            ShowLastMultiCircuitsEvaporatorSelectorCommand = new ActionCommand(ShowLastMultiCircuitsEvaporatorSelector);
            ShowNewHorizontalCondenser80FanSelectorCommand = new ActionCommand(ShowNewHorizontalCondenser80FanSelector);
            ShowLastHorizontalCondenser80FanSelectorCommand = new ActionCommand(ShowLastHorizontalCondenser80FanSelector);
            ShowNewStaticCondenser80FanSelectorCommand = new ActionCommand(ShowNewStaticCondenser80FanSelector);
            ShowLastStaticCondenser80FanSelectorCommand = new ActionCommand(ShowLastStaticCondenser80FanSelector);
            ShowNewBrinotroEvaporatorSelectorCommand = new ActionCommand(ShowNewBrinotroEvaporatorSelector);
            ShowLastBrinotroEvaporatorSelectorCommand = new ActionCommand(ShowLastBrinotroEvaporatorSelector);
            ShowNewBrinotroStaticCondenserSelectorCommand = new ActionCommand(ShowNewBrinotroStaticCondenserSelector);
            ShowLastBrinotroStaticCondenserSelectorCommand = new ActionCommand(ShowLastBrinotroStaticCondenserSelector);


            // Writes the backing fields rather than the properties, so construction neither calls
            // ApplyChanges nor raises PropertyChanged. An index other than 0 or 1 leaves both
            // flags false, and neither radio button starts checked.
            if (_settingViewModel.SelectedLanguageIndex == 0)
                _englishLanguageIsChecked = true;
            else if (_settingViewModel.SelectedLanguageIndex == 1)
                _persianLanguageIsChecked = true;
        }
        #endregion

        #region Commands
        /// <summary>
        /// All eighteen command properties have public setters, so code outside this class can
        /// replace a command after construction.
        /// </summary>
        public System.Windows.Input.ICommand ShowNewColdRoomCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastColdRoomCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewHorizontalCondenserSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastHorizontalCondenserSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewStaticCondenserSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastStaticCondenserSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewMultiCircuitsEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastMultiCircuitsEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewHorizontalCondenser80FanSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastHorizontalCondenser80FanSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewStaticCondenser80FanSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastStaticCondenser80FanSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewBrinotroEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastBrinotroEvaporatorSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowNewBrinotroStaticCondenserSelectorCommand
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ShowLastBrinotroStaticCondenserSelectorCommand
        {
            get;
            set;
        }
        #endregion 

        #region Radio Buttons
        public bool EnglishLanguageIsChecked
        {
            get { return _englishLanguageIsChecked; }
            set
            {
                // Assigning the value it already holds does nothing, so a binding that pushes the
                // same value again neither re-applies settings nor raises PropertyChanged.
                if (_englishLanguageIsChecked != value)
                {
                    _englishLanguageIsChecked = value;
                    // Only a change to true applies a language; a change to false just stores the
                    // flag. This setter leaves PersianLanguageIsChecked untouched, so this class
                    // does not itself keep the two flags exclusive.
                    if (value)
                        SetEnglishLanguage();
                    OnPropertyChanged("EnglishLanguageIsChecked");
                }
            }
        }
        public bool PersianLanguageIsChecked
        {
            get { return _persianLanguageIsChecked; }
            set
            {
                if (_persianLanguageIsChecked != value)
                {
                    _persianLanguageIsChecked = value;
                    // As with English, a change to false only stores the flag; on true the
                    // settings are updated and applied before PropertyChanged is raised for this
                    // property.
                    if (value)
                        SetPersianLanguage();
                    OnPropertyChanged("PersianLanguageIsChecked");
                }
            }
        }
        #endregion

        #region Navigation Handlers
        /// <summary>
        /// Always replaces any stored cold room with a new ColdRoomViewModel and hands that
        /// instance to NavigateToPage under the title "Cold Room".
        /// </summary>
        private void ShowNewColdRoom()
        {
            _coldRoom = new ColdRoomViewModel();
            CommonViewModel.Current.NavigateToPage("Cold Room", _coldRoom, false);
        }
        private void ShowLastColdRoom()
        {
            // The stored instance is only null-checked, never passed; NavigateToPage gets null
            // with the same title ShowNewColdRoom uses. Example: the first call finds _coldRoom
            // null and runs ShowNewColdRoom, and because nothing resets the field, every later
            // call takes this branch.
            if (_coldRoom != null)
                CommonViewModel.Current.NavigateToPage("Cold Room", null, false);
            else
                ShowNewColdRoom();
        }
        /// <summary>
        /// Every remaining page pair follows the cold room pattern: create, store, navigate with
        /// the instance; or, if one is stored, navigate with null.
        /// </summary>
        private void ShowNewEvaporatorSelector()
        {
            _evaporatorSelector = CreateEvaporatorSelector();
            CommonViewModel.Current.NavigateToPage("Evaporator", _evaporatorSelector, false);
        }
        /// <summary>
        /// The title literal is repeated in ShowNewEvaporatorSelector; editing one copy without the
        /// other makes the two commands pass different titles.
        /// </summary>
        private void ShowLastEvaporatorSelector()
        {
            if (_evaporatorSelector != null)
                CommonViewModel.Current.NavigateToPage("Evaporator", null, false);
            else
                ShowNewEvaporatorSelector();
        }
        private void ShowNewHorizontalCondenserSelector()
        {
            _horizontalCondenserSelector = CreateHorizontalCondenserSelector();
            CommonViewModel.Current.NavigateToPage("Horizontal Condenser", _horizontalCondenserSelector, false);
        }
        /// <summary>
        /// Once a horizontal condenser selector exists, this branch is always taken, even if the
        /// stored selector's inputs have been changed since it was created.
        /// </summary>
        private void ShowLastHorizontalCondenserSelector()
        {
            if (_horizontalCondenserSelector != null)
                CommonViewModel.Current.NavigateToPage("Horizontal Condenser", null, false);
            else
                ShowNewHorizontalCondenserSelector();
        }
        private void ShowNewStaticCondenserSelector()
        {
            _staticCondenserSelector = CreateStaticCondenserSelector();
            CommonViewModel.Current.NavigateToPage("Static Condenser", _staticCondenserSelector, false);
        }
        private void ShowLastStaticCondenserSelector()
        {
            if (_staticCondenserSelector != null)
                CommonViewModel.Current.NavigateToPage("Static Condenser", null, false);
            else
                ShowNewStaticCondenserSelector();
        }
        /// <summary>
        /// The multi-circuits page has its own field and title, separate from the plain evaporator
        /// page, although both are built from the same input view model types.
        /// </summary>
        private void ShowNewMultiCircuitsEvaporatorSelector()
        {
            _multiCircuitsEvaporatorSelector = CreateMultiCircuitsEvaporatorSelector();
            CommonViewModel.Current.NavigateToPage("Multi Circuits Evaporator", _multiCircuitsEvaporatorSelector, false);
        }
        private void ShowLastMultiCircuitsEvaporatorSelector()
        {
            if (_multiCircuitsEvaporatorSelector != null)
                CommonViewModel.Current.NavigateToPage("Multi Circuits Evaporator", null, false);
            else
                ShowNewMultiCircuitsEvaporatorSelector();
        }
        /// <summary>
        /// The 80 fan horizontal page is stored apart from the plain horizontal condenser page, so
        /// each can be reopened with its own last state.
        /// </summary>
        private void ShowNewHorizontalCondenser80FanSelector()
        {
            _horizontalCondenser80FanSelector = CreateHorizontalCondenser80FanSelector();
            CommonViewModel.Current.NavigateToPage("Horizontal Condenser 80 Fan", _horizontalCondenser80FanSelector, false);
        }
        private void ShowLastHorizontalCondenser80FanSelector()
        {
            if (_horizontalCondenser80FanSelector != null)
                CommonViewModel.Current.NavigateToPage("Horizontal Condenser 80 Fan", null, false);
            else
                ShowNewHorizontalCondenser80FanSelector();
        }
        private void ShowNewStaticCondenser80FanSelector()
        {
            _staticCondenser80FanSelector = CreateStaticCondenser80FanSelector();
            CommonViewModel.Current.NavigateToPage("Static Condenser 80 Fan", _staticCondenser80FanSelector, false);
        }
        private void ShowLastStaticCondenser80FanSelector()
        {
            if (_staticCondenser80FanSelector != null)
                CommonViewModel.Current.NavigateToPage("Static Condenser 80 Fan", null, false);
            else
                ShowNewStaticCondenser80FanSelector();
        }
        /// <summary>
        /// The Brinotro evaporator page is tracked separately from the plain evaporator page,
        /// although both are built from the same input view model types.
        /// </summary>
        private void ShowNewBrinotroEvaporatorSelector()
        {
            _brinotroEvaporatorSelector = CreateBrinotroEvaporatorSelector();
            CommonViewModel.Current.NavigateToPage("Brinotro Evaporator", _brinotroEvaporatorSelector, false);
        }
        private void ShowLastBrinotroEvaporatorSelector()
        {
            if (_brinotroEvaporatorSelector != null)
                CommonViewModel.Current.NavigateToPage("Brinotro Evaporator", null, false);
            else
                ShowNewBrinotroEvaporatorSelector();
        }
        private void ShowNewBrinotroStaticCondenserSelector()
        {
            _brinotroStaticCondenserSelector = CreateBrinotroStaticCondenserSelector();
            CommonViewModel.Current.NavigateToPage("Brinotro Static Condenser", _brinotroStaticCondenserSelector, false);
        }
        private void ShowLastBrinotroStaticCondenserSelector()
        {
            if (_brinotroStaticCondenserSelector != null)
                CommonViewModel.Current.NavigateToPage("Brinotro Static Condenser", null, false);
            else
                ShowNewBrinotroStaticCondenserSelector();
        }
        #endregion

        #region Creator Handlers
        /// <summary>
        /// Builds a three-level input tree. The root category has two child categories, "based on
        /// compressor" and "based on calculation", and each child holds one leaf input for the
        /// plain Evaporator selector type. Every call returns a new, independent manager.
        /// </summary>
        private SelectorManagerViewModel CreateEvaporatorSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@evaporator";

            SelectorInputCategoryViewModel selectorType = 
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            // Both branches share the CategoryTitle "@evaporator_type" and differ only in Title.
            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@evaporator_type" };

            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@evaporator_type" };

            // The compressor branch gets an OnComp input and the calculation branch gets an OnCalc
            // input; both are constructed with EvaporatorSelectorType.Evaporator.
            FreonAirEvpOnCompInputViewModel airEvapHeat =
                new FreonAirEvpOnCompInputViewModel(EvaporatorSelectorType.Evaporator) { Title = "@air_evaporator" };
            FreonAirEvpOnCalcInputViewModel airEvapSurface =
                new FreonAirEvpOnCalcInputViewModel(EvaporatorSelectorType.Evaporator) { Title = "@air_evaporator" };

            // Children arrays are set top-down. The compressor branch comes first in the root's
            // array, and each leaf sits alone under its branch.
            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation, evapSurfaceCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airEvapHeat };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airEvapSurface };

            // A new DeviceRepository is made for each call. GetFreonAirEvaporators runs here, but
            // the Where filter is deferred and is re-evaluated each time Target is enumerated.
            DeviceRepository repository = new DeviceRepository();

            // Target is set only on the root, not on the branches or leaves. The device's
            // BusinessCategory is upper-cased before the comparison, so "evaporator" and
            // "Evaporator" both match. The literal must stay upper-case, because an upper-cased
            // value can never equal a lower-case literal.
            selectorType.Target = repository.GetFreonAirEvaporators().Where(i => i.BusinessCategory.ToUpper() == "EVAPORATOR");

            // SetSelector is called only after the whole tree and its Target are in place.
            selector.SetSelector(selectorType);

            return selector;
        }
        private SelectorManagerViewModel CreateHorizontalCondenserSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@horizontal_condenser";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@condenser_type" };

            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@condenser_type" };

            FreonAirCndOnCompInputViewModel airCndHeat =
                new FreonAirCndOnCompInputViewModel(CondenserType.HorizontalFreonAirCondenser) { Title = "@air_condenser" };
            FreonAirCndOnCalcInputViewModel airCndSurface =
                new FreonAirCndOnCalcInputViewModel(CondenserType.HorizontalFreonAirCondenser) { Title = "@air_condenser" };

            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation, evapSurfaceCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airCndHeat };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airCndSurface };

            DeviceRepository repository = new DeviceRepository();
            // The match is exact equality after upper-casing, so a device categorised
            // "HORIZONTAL_CONDENSER_80_FAN" does not pass here; it appears only in the 80 fan
            // selector.
            selectorType.Target = repository.GetFreonAirCondensers().Where(i => i.BusinessCategory.ToUpper() == "HORIZONTAL_CONDENSER");

            selector.SetSelector(selectorType);

            return selector;
        }

        /// <summary>
        /// Differs from the horizontal builder only in its title, in the StaticFreonAirCondenser
        /// type given to both leaves and in the "STATIC_CONDENSER" filter.
        /// </summary>
        private SelectorManagerViewModel CreateStaticCondenserSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@static_condenser";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@condenser_type" };

            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@condenser_type" };

            FreonAirCndOnCompInputViewModel airCndHeat =
                new FreonAirCndOnCompInputViewModel(CondenserType.StaticFreonAirCondenser) { Title = "@air_condenser" };
            FreonAirCndOnCalcInputViewModel airCndSurface =
                new FreonAirCndOnCalcInputViewModel(CondenserType.StaticFreonAirCondenser) { Title = "@air_condenser" };

            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation, evapSurfaceCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airCndHeat };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airCndSurface };

            DeviceRepository repository = new DeviceRepository();
            // As with the horizontal filter, "STATIC_CONDENSER_80_FAN" devices fail this exact
            // comparison and are left to their own selector.
            selectorType.Target = repository.GetFreonAirCondensers().Where(i => i.BusinessCategory.ToUpper() == "STATIC_CONDENSER");


            selector.SetSelector(selectorType);

            return selector;
        }
        /// <summary>
        /// Only the based-on-compressor branch is built, so the root has a single child and there
        /// is no calculation-based input for this page.
        /// </summary>
        private SelectorManagerViewModel CreateMultiCircuitsEvaporatorSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@multi_circuits_evaporators";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@evaporator_type" };

            // The leaf uses the MultiCircuitsEvaporators selector type, which is the only thing
            // besides the filter and title that sets this tree apart from the evaporator
            // compressor branch.
            FreonAirEvpOnCompInputViewModel airEvapHeat =
                new FreonAirEvpOnCompInputViewModel(EvaporatorSelectorType.MultiCircuitsEvaporators) { Title = "@air_evaporator" };

            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airEvapHeat };

            DeviceRepository repository = new DeviceRepository();

            // Example: a device with BusinessCategory "Multi_Circuits_Evaporators" becomes
            // "MULTI_CIRCUITS_EVAPORATORS" after ToUpper and is kept; one with "EVAPORATOR" is
            // dropped.
            selectorType.Target = repository.GetFreonAirEvaporators().Where(i =>
                                    i.BusinessCategory.ToUpper() == "MULTI_CIRCUITS_EVAPORATORS");

            selector.SetSelector(selectorType);

            return selector;
        }
        /// <summary>
        /// Only the based-on-calculation branch exists, so the root has a single child.
        /// </summary>
        private SelectorManagerViewModel CreateHorizontalCondenser80FanSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@horizontal_condenser_eighty_fan";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };
            SelectorInputCategoryViewModel evapSurfaceCalculation =
                 new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@condenser_type" };
            // The leaf is built with the same HorizontalFreonAirCondenser type as the plain
            // horizontal selector, so the two pages differ in devices only through the
            // BusinessCategory filter below.
            FreonAirCndOnCalcInputViewModel airCndSurface =
                 new FreonAirCndOnCalcInputViewModel(CondenserType.HorizontalFreonAirCondenser) { Title = "@air_condenser" };

            selectorType.Children = new SelectorInputViewModel[] { evapSurfaceCalculation };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airCndSurface };

            DeviceRepository repository = new DeviceRepository();
            // Selects exactly the devices that the plain horizontal filter leaves out by name, so
            // the two device lists do not overlap.
            selectorType.Target = repository.GetFreonAirCondensers().Where(i => i.BusinessCategory.ToUpper() == "HORIZONTAL_CONDENSER_80_FAN");

            selector.SetSelector(selectorType);

            return selector;
        }

        /// <summary>
        /// Mirrors the horizontal 80 fan builder with a one-branch tree, a StaticFreonAirCondenser
        /// leaf and the "STATIC_CONDENSER_80_FAN" filter.
        /// </summary>
        private SelectorManagerViewModel CreateStaticCondenser80FanSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@static_condenser_eighty_fan";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };
            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@condenser_type" };
            FreonAirCndOnCalcInputViewModel airCndSurface =
                 new FreonAirCndOnCalcInputViewModel(CondenserType.StaticFreonAirCondenser) { Title = "@air_condenser" };

            // The single calculation branch becomes the root's only child, and the OnCalc input is
            // its only leaf.
            selectorType.Children = new SelectorInputViewModel[] { evapSurfaceCalculation };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airCndSurface };

            DeviceRepository repository = new DeviceRepository();
            selectorType.Target = repository.GetFreonAirCondensers().Where(i => i.BusinessCategory.ToUpper() == "STATIC_CONDENSER_80_FAN");

            selector.SetSelector(selectorType);

            return selector;
        }
        /// <summary>
        /// Same two-branch tree as the evaporator selector. The Brinotro selector type is passed to
        /// both leaves, and the list is filtered to "ARTEC_EVAPORATOR".
        /// </summary>
        private SelectorManagerViewModel CreateBrinotroEvaporatorSelector()
        {
            // The title string differs from the plain evaporator page, while the tree it is built
            // with has the same two branches and leaf types.
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@brinotro_evaporator";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@evaporator_type" };

            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@evaporator_type" };

            FreonAirEvpOnCompInputViewModel airEvapHeat =
                new FreonAirEvpOnCompInputViewModel(EvaporatorSelectorType.ArtecEvaporator) { Title = "@air_evaporator" };
            FreonAirEvpOnCalcInputViewModel airEvapSurface =
                new FreonAirEvpOnCalcInputViewModel(EvaporatorSelectorType.ArtecEvaporator) { Title = "@air_evaporator" };

            // The wiring is identical to CreateEvaporatorSelector: the compressor branch comes
            // first in the root's Children, followed by the calculation branch.
            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation, evapSurfaceCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airEvapHeat };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airEvapSurface };

            DeviceRepository repository = new DeviceRepository();

            selectorType.Target = repository.GetFreonAirEvaporators().Where(i => i.BusinessCategory.ToUpper() == "ARTEC_EVAPORATOR");

            selector.SetSelector(selectorType);

            return selector;
        }

        /// <summary>
        /// Both leaves use the static condenser type. The Brinotro device set is chosen only by the
        /// "ARTEC_CONDENSER" filter, not by the condenser type.
        /// </summary>
        private SelectorManagerViewModel CreateBrinotroStaticCondenserSelector()
        {
            SelectorManagerViewModel selector = new SelectorManagerViewModel();
            selector.Title = "@brinotro_condenser";

            SelectorInputCategoryViewModel selectorType =
                new SelectorInputCategoryViewModel() { Title = "@unit_selection_type", CategoryTitle = "@unit_selection_type" };

            SelectorInputCategoryViewModel evapHeatCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_compressor", CategoryTitle = "@condenser_type" };

            SelectorInputCategoryViewModel evapSurfaceCalculation =
                new SelectorInputCategoryViewModel() { Title = "@based_on_calculation", CategoryTitle = "@condenser_type" };

            // The leaves are constructed exactly as in CreateStaticCondenserSelector, so this page
            // and the static condenser page have identical input trees.
            FreonAirCndOnCompInputViewModel airCndHeat =
                new FreonAirCndOnCompInputViewModel(CondenserType.StaticFreonAirCondenser) { Title = "@air_condenser" };
            FreonAirCndOnCalcInputViewModel airCndSurface =
                new FreonAirCndOnCalcInputViewModel(CondenserType.StaticFreonAirCondenser) { Title = "@air_condenser" };

            selectorType.Children = new SelectorInputViewModel[] { evapHeatCalculation, evapSurfaceCalculation };
            evapHeatCalculation.Children = new SelectorInputViewModel[] { airCndHeat };
            evapSurfaceCalculation.Children = new SelectorInputViewModel[] { airCndSurface };

            DeviceRepository repository = new DeviceRepository();
            selectorType.Target = repository.GetFreonAirCondensers().Where(i => i.BusinessCategory.ToUpper() == "ARTEC_CONDENSER");


            selector.SetSelector(selectorType);

            return selector;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Runs only when EnglishLanguageIsChecked changes to true, never from the constructor. The
        /// index is written first so that the ApplyChanges call after it sees the new value.
        /// </summary>
        private void SetEnglishLanguage()
        {
            _settingViewModel.SelectedLanguageIndex = 0;
            _settingViewModel.ApplyChanges();
        }
        /// <summary>
        /// Same steps with index 1, matching the constructor's mapping of index 1 to the Persian
        /// flag.
        /// </summary>
        private void SetPersianLanguage()
        {
            _settingViewModel.SelectedLanguageIndex = 1;
            _settingViewModel.ApplyChanges();
        }
        #endregion
    }
}
