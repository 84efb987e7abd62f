/*
 * Backs the advanced cold-room input form. It holds each field as text or as a selected list item,
 * keeps read-only hint messages up to date as fields change, and turns the inputs into a ColdRoom
 * model for calculation. Every input setter raises property notification. Fields that feed a hint
 * also raise a private event, whose handler reruns the matching Calculate* helper; that helper
 * writes a new Message and caches the underlying number in a nullable field. Three commands copy
 * those cached numbers back into input fields, which starts the same chain again. Calculate
 * validates all fields, collects the errors in order, cross-checks temperatures and runs
 * ColdRoomCalculator only when nothing failed.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using Boomerang.ViewModel.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Inputs are stored as raw strings, so half-typed or invalid text is kept until it is parsed.
    /// List selections are ListItemViewModel wrappers whose Contenct carries the model object,
    /// which is cast back with as where needed. Hint values are not bindable numbers but Message
    /// objects built from a format string and key strings that begin with @.
    /// </summary>
    public class ColdRoomAdvancedInputViewModel : CalculatorInputViewModel
    {
        private string _roomTemp;
        /// <summary>
        /// Setting it notifies bindings first and then raises RoomTempChanged. That event's handler
        /// recomputes the inside/outside difference hint from this text and OutsideTemp.
        /// </summary>
        public string RoomTemp
        {
            get { return _roomTemp; }
            set 
            { 
                _roomTemp = value;
                OnPropertyChanged("RoomTemp");
                OnRoomTempChanged();
            }
        }

        private string _outsideTemp;
        /// <summary>
        /// Filled either by typing or by SetCityMaximumTempCommand. In both cases the setter reruns
        /// the temperature difference hint.
        /// </summary>
        public string OutsideTemp
        {
            get { return _outsideTemp; }
            set 
            { 
                _outsideTemp = value;
                OnPropertyChanged("OutsideTemp");
                OnOutsideTempChanged();
            }
        }

        private ListItemViewModel _city;
        /// <summary>
        /// City and Month together select a maximum temperature, and changing either one recomputes
        /// it. While one of them is null, the hint shows a dash and the cached value is cleared.
        /// </summary>
        public ListItemViewModel City
        {
            get { return _city; }
            set 
            { 
                _city = value;
                OnPropertyChanged("City");
                OnCityChanged();
            }
        }

        /// <summary>
        /// Filled once during construction. Assigning a new collection later would raise no
        /// notification, because this setter calls no OnPropertyChanged.
        /// </summary>
        public ObservableCollection<ListItemViewModel> Cities { get; private set; }

        private ListItemViewModel _month;
        public ListItemViewModel Month
        {
            get { return _month; }
            set 
            { 
                _month = value;
                OnPropertyChanged("Month");
                OnMonthChanged();
            }
        }

        public ObservableCollection<ListItemViewModel> Months { get; private set; }

        private Message _cityMaximumTempMsg;
        /// <summary>
        /// Each recalculation assigns a fresh Message rather than editing the old one, because only
        /// this setter raises the change notification the view listens for.
        /// </summary>
        public Message CityMaximumTempMsg
        {
            get { return _cityMaximumTempMsg; }
            set { _cityMaximumTempMsg = value; OnPropertyChanged("CityMaximumTempMsg"); }
        }

        private Message _insideOutsideTempDifferenceMsg;
        /// <summary>
        /// Rebuilt on every RoomTemp or OutsideTemp edit. It shows a dash unless both parse as
        /// whole numbers.
        /// </summary>
        public Message InsideOutsideTempDifferenceMsg
        {
            get { return _insideOutsideTempDifferenceMsg; }
            set { _insideOutsideTempDifferenceMsg = value; OnPropertyChanged("InsideOutsideTempDifferenceMsg"); }
        }

        private ListItemViewModel _ventilationLossFactor;
        /// <summary>
        /// Has no change event and no hint. initialize preselects the factor whose id is 2, and
        /// Calculate reports an error if this is null.
        /// </summary>
        public ListItemViewModel VentilationLossFactor
        {
            get { return _ventilationLossFactor; }
            set 
            { 
                _ventilationLossFactor = value;
                OnPropertyChanged("VentilationLossFactor");
            }
        }

        public ObservableCollection<ListItemViewModel> VentilationLossFactors { get; private set; }

        private string _runningTimeInstallation;
        /// <summary>
        /// Only checked in Calculate, against the range 1 to 24 passed to DoubleValidation.
        /// </summary>
        public string RunningTimeInstallation
        {
            get { return _runningTimeInstallation; }
            set 
            { 
                _runningTimeInstallation = value;
                OnPropertyChanged("RunningTimeInstallation");
            }
        }

        private string _length;
        /// <summary>
        /// Length, Width and Height each rerun CalculateVolume and then
        /// CalculateRecommendedStorageQuantity, so the volume hint and the quantity suggestion
        /// follow any dimension edit.
        /// </summary>
        public string Length
        {
            get { return _length; }
            set 
            { 
                _length = value;
                OnPropertyChanged("Length");
                OnLengthChanged();
            }
        }

        private string _width;
        public string Width
        {
            get { return _width; }
            set 
            { 
                _width = value;
                OnPropertyChanged("Width");
                OnWidthChanged();
            }
        }

        private string _height;
        public string Height
        {
            get { return _height; }
            set 
            { 
                _height = value;
                OnPropertyChanged("Height");
                OnHeightChanged();
            }
        }

        private Message _volumeMsg;
        public Message VolumeMsg
        {
            get { return _volumeMsg; }
            set { _volumeMsg = value; OnPropertyChanged("VolumeMsg"); }
        }

        private ListItemViewModel _isolationMaterial;
        /// <summary>
        /// Changing the wall material rereads its KValue into IsolationPanelKValueMsg. The default
        /// assignment in initialize goes through this setter, so the hint is already filled at
        /// startup.
        /// </summary>
        public ListItemViewModel IsolationMaterial
        {
            get { return _isolationMaterial; }
            set 
            { 
                _isolationMaterial = value;
                OnPropertyChanged("IsolationMaterial");
                OnIsolationMaterialChanged();
            }
        }

        public ObservableCollection<ListItemViewModel> IsolationMaterials { get; private set; }

        private string _isolationMaterialThickness;
        /// <summary>
        /// Validated only in Calculate, as an integer in the range 10 to 250. The floor thickness
        /// is checked against the same range.
        /// </summary>
        public string IsolationMaterialThickness
        {
            get { return _isolationMaterialThickness; }
            set 
            { 
                _isolationMaterialThickness = value;
                OnPropertyChanged("IsolationMaterialThickness");
            }
        }

        private Message _isolationPanelKValue;
        /// <summary>
        /// Shares its label key with the floor K-value message; the two differ only in which
        /// material selection they read.
        /// </summary>
        public Message IsolationPanelKValueMsg
        {
            get { return _isolationPanelKValue; }
            set { _isolationPanelKValue = value; OnPropertyChanged("IsolationPanelKValueMsg"); }
        }

        private bool _floorIsolation;
        /// <summary>
        /// When false, Calculate skips the floor material and floor thickness fields entirely, so
        /// their contents do not matter. initialize sets it to true.
        /// </summary>
        public bool FloorIsolation
        {
            get { return _floorIsolation; }
            set 
            {
                _floorIsolation = value;
                OnPropertyChanged("FloorIsolation");
            }
        }

        private ListItemViewModel _floorIsolationMaterial;
        /// <summary>
        /// Kept separate from IsolationMaterial, with its own wrapper list, so wall and floor
        /// selections change independently. It drives FloorIsolationPanelKValueMsg the same way the
        /// wall material drives its hint.
        /// </summary>
        public ListItemViewModel FloorIsolationMaterial
        {
            get { return _floorIsolationMaterial; }
            set 
            { 
                _floorIsolationMaterial = value;
                OnPropertyChanged("FloorIsolationMaterial");
                OnFloorIsolationMaterialChanged();
            }
        }

        public ObservableCollection<ListItemViewModel> FloorIsolationMaterials { get; private set; }

        private string _floorIsolationMaterialThickness;
        public string FloorIsolationMaterialThickness
        {
            get { return _floorIsolationMaterialThickness; }
            set 
            { 
                _floorIsolationMaterialThickness = value;
                OnPropertyChanged("FloorIsolationMaterialThickness");
            }
        }

        private Message _floorIsolationPanelKValue;
        public Message FloorIsolationPanelKValueMsg
        {
            get { return _floorIsolationPanelKValue; }
            set { _floorIsolationPanelKValue = value; OnPropertyChanged("FloorIsolationPanelKValueMsg"); }
        }

        private string _fansPower;
        /// <summary>
        /// The load inputs from here to ForkliftsWorkingTime drive no hints. Calculate parses the
        /// powers and the forklift load as doubles of at least 0, persons as an integer, and each
        /// working time as an integer in the range 0 to 24.
        /// </summary>
        public string FansPower
        {
            get { return _fansPower; }
            set 
            { 
                _fansPower = value;
                OnPropertyChanged("FansPower");
            }
        }

        private string _fansPowerWorkingTime;
        public string FansPowerWorkingTime
        {
            get { return _fansPowerWorkingTime; }
            set 
            { 
                _fansPowerWorkingTime = value;
                OnPropertyChanged("FansPowerWorkingTime");
            }
        }

        private string _illumination;
        public string Illumination
        {
            get { return _illumination; }
            set 
            { 
                _illumination = value;
                OnPropertyChanged("Illumination");
            }
        }

        private string _illuminationWorkingTime;
        public string IlluminationWorkingTime
        {
            get { return _illuminationWorkingTime; }
            set 
            { 
                _illuminationWorkingTime = value;
                OnPropertyChanged("IlluminationWorkingTime");
            }
        }

        private string _persons;
        public string Persons
        {
            get { return _persons; }
            set 
            { 
                _persons = value;
                OnPropertyChanged("Persons");
            }
        }

        private string _personsWorkingTime;
        public string PersonsWorkingTime
        {
            get { return _personsWorkingTime; }
            set 
            { 
                _personsWorkingTime = value;
                OnPropertyChanged("PersonsWorkingTime");
            }
        }

        private string _forklifts;
        public string Forklifts
        {
            get { return _forklifts; }
            set 
            { 
                _forklifts = value;
                OnPropertyChanged("Forklifts");
            }
        }

        private string _forkliftsWorkingTime;
        public string ForkliftsWorkingTime
        {
            get { return _forkliftsWorkingTime; }
            set 
            { 
                _forkliftsWorkingTime = value;
                OnPropertyChanged("ForkliftsWorkingTime");
            }
        }

        private bool _electricDefrost;
        /// <summary>
        /// Gates the three defrost fields below. When false, Calculate neither validates them nor
        /// copies them into the ColdRoom.
        /// </summary>
        public bool ElectricDefrost
        {
            get { return _electricDefrost; }
            set 
            {
                _electricDefrost = value;
                OnPropertyChanged("ElectricDefrost");
            }
        }

        private string _electricDefrostHeatersPower;
        public string ElectricDefrostHeatersPower
        {
            get { return _electricDefrostHeatersPower; }
            set 
            { 
                _electricDefrostHeatersPower = value;
                OnPropertyChanged("ElectricDefrostHeatersPower");
            }
        }

        private string _electricDefrostPerDay;
        public string ElectricDefrostPerDay
        {
            get { return _electricDefrostPerDay; }
            set 
            { 
                _electricDefrostPerDay = value;
                OnPropertyChanged("ElectricDefrostPerDay");
            }
        }

        private string _electricDefrostTime;
        public string ElectricDefrostTime
        {
            get { return _electricDefrostTime; }
            set 
            { 
                _electricDefrostTime = value;
                OnPropertyChanged("ElectricDefrostTime");
            }
        }

        private ListItemViewModel _storedProductCategory;
        /// <summary>
        /// Selecting a category rebuilds StoredProducts from the repository, keeping only the
        /// products whose category matches this selection.
        /// </summary>
        public ListItemViewModel StoredProductCategory
        {
            get { return _storedProductCategory; }
            set 
            { 
                _storedProductCategory = value;
                OnPropertyChanged("StoredProductCategory");
                OnStoredProductCategoryChanged();
            }
        }

        public ObservableCollection<ListItemViewModel> StoredProductCategories { get; private set; }

        private ListItemViewModel _storedProduct;
        /// <summary>
        /// Drives two hints. The recommended temperature comes straight from the product, while the
        /// recommended quantity also needs a computed volume.
        /// </summary>
        public ListItemViewModel StoredProduct
        {
            get { return _storedProduct; }
            set 
            { 
                _storedProduct = value;
                OnPropertyChanged("StoredProduct");
                OnStoredProductChanged();
            }
        }

        public ObservableCollection<ListItemViewModel> StoredProducts { get; private set; }

        private string _storageQuantity;
        /// <summary>
        /// Each change recomputes StockShift as a tenth of this value, overwriting whatever
        /// StockShift held before.
        /// </summary>
        public string StorageQuantity
        {
            get { return _storageQuantity; }
            set 
            { 
                _storageQuantity = value;
                OnPropertyChanged("StorageQuantity");
                OnStorageQuantityChanged();
            }
        }

        private Message _recommendedStorageQuantityMsg;
        public Message RecommendedStorageQuantityMsg
        {
            get { return _recommendedStorageQuantityMsg; }
            set { _recommendedStorageQuantityMsg = value; OnPropertyChanged("RecommendedStorageQuantityMsg"); }
        }

        private string _stockShift;
        /// <summary>
        /// Written by CalculateStockShift whenever StorageQuantity changes, so a hand-edited stock
        /// shift is replaced on the next quantity edit. Calculate requires it to parse as a double
        /// of at least 0.
        /// </summary>
        public string StockShift
        {
            get { return _stockShift; }
            set 
            { 
                _stockShift = value;
                OnPropertyChanged("StockShift");
                OnStockShiftChanged();
            }
        }

        private string _enteringTemp;
        public string EnteringTemp
        {
            get { return _enteringTemp; }
            set 
            { 
                _enteringTemp = value;
                OnPropertyChanged("EnteringTemp");
            }
        }

        private string _coolDownTime;
        /// <summary>
        /// Besides its own notification, it announces CoolDownTimeWarning. That property is
        /// computed from this text and has no setter that could raise its own notification.
        /// </summary>
        public string CoolDownTime
        {
            get { return _coolDownTime; }
            set
            { 
                _coolDownTime = value;
                OnPropertyChanged("CoolDownTime");
                OnPropertyChanged("CoolDownTimeWarning");
            }
        }

        /// <summary>
        /// True only when the text parses to a number above 24: "30" gives true, while "24" or
        /// "abc" give false. Calculate still accepts such values; this only flags them in the form.
        /// </summary>
        public bool CoolDownTimeWarning
        {
            get 
            {
                double coolDownTime;
                if (double.TryParse(this.CoolDownTime, out coolDownTime) && coolDownTime > 0.0 && coolDownTime > 24.0)
                {
                    return true;
                }

                return false;
            }
        }

        private string _finalTemp;
        public string FinalTemp
        {
            get { return _finalTemp; }
            set 
            { 
                _finalTemp = value;
                OnPropertyChanged("FinalTemp");
            }
        }

        private Message _recommendedStorageTempMsg;
        public Message RecommendedStorageTempMsg
        {
            get { return _recommendedStorageTempMsg; }
            set { _recommendedStorageTempMsg = value; OnPropertyChanged("RecommendedStorageTempMsg"); }
        }

        /// <summary>
        /// Numeric results behind the hint messages. Null means no value could be derived, and the
        /// matching Set* command then does nothing.
        /// </summary>
        private int? _cityMaximumTemp;
        private double? _volume;
        private int? _recommendedStorageQuantity;
        private double? _recommendedStorageTemp;
        /// <summary>
        /// These private events link each setter to its recalculation handler; they are raised and
        /// handled within this class.
        /// </summary>
        private event EventHandler<EventArgs> RoomTempChanged;
        private event EventHandler<EventArgs> OutsideTempChanged;
        private event EventHandler<EventArgs> CityChanged;
        private event EventHandler<EventArgs> MonthChanged;
        private event EventHandler<EventArgs> LengthChanged;
        private event EventHandler<EventArgs> WidthChanged;
        private event EventHandler<EventArgs> HeightChanged;
        private event EventHandler<EventArgs> IsolationMaterialChanged;
        private event EventHandler<EventArgs> FloorIsolationMaterialChanged;
        private event EventHandler<EventArgs> StoredProductCategoryChanged;
        private event EventHandler<EventArgs> StoredProductChanged;
        private event EventHandler<EventArgs> StorageQuantityChanged;
        private event EventHandler<EventArgs> StockShiftChanged;
        public bool IsExpandedCitiesTempGuid { get; set; }

        /// <summary>
        /// Handlers are attached before initialize runs. The default material selections made there
        /// therefore already fire their events and fill the K-value hints; running initialize
        /// before the subscriptions would leave those hints at their placeholder.
        /// </summary>
        public ColdRoomAdvancedInputViewModel(CalculatorViewModel calculator) : base(calculator)
        {
            this.SetCityMaximumTempCommand = new ActionCommand(this.SetCityMaximumTemp);
            this.SetRecommendedStorageQuantityCommand = new ActionCommand(this.SetRecommendedStorageQuantity);
            this.SetRecommendedStorageTempCommand = new ActionCommand(this.SetRecommendedStorageTemp);

            this.RoomTempChanged += RoomTempPropertyHasChanged;
            this.OutsideTempChanged += OutsideTempPropertyHasChanged;
            this.CityChanged += CityPropertyHasChanged;
            this.MonthChanged += MonthChangedPropertyHasChanged;
            this.LengthChanged += LengthPropertyHasChanged;
            this.WidthChanged += WidthPropertyHasChanged;
            this.HeightChanged += HeightPropertyHasChanged;
            this.IsolationMaterialChanged += IsolationMaterialPropertyHasChanged;
            this.FloorIsolationMaterialChanged += FloorIsolationMaterialPropertyHasChanged;
            this.StoredProductCategoryChanged += StoredProductCategoryPropertyHasChanged;
            this.StoredProductChanged += StoredProductPropertyHasChanged;
            this.StorageQuantityChanged += StorageQuantityPropertyHasChanged;
            this.StockShiftChanged += StockShiftPropertyHasChanged;

            this.initialize();
        }

        #region PropertyChanged

        private void RoomTempPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateInsideOutsideTempDifference();
        }

        private void OutsideTempPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateInsideOutsideTempDifference();
        }

        private void CityPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateCityMaximumTemp();
        }

        private void MonthChangedPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateCityMaximumTemp();
        }

        /// <summary>
        /// CalculateVolume must run first, because CalculateRecommendedStorageQuantity reads the
        /// _volume it leaves behind, which is null when any dimension fails to parse.
        /// </summary>
        private void LengthPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateVolume();
            this.CalculateRecommendedStorageQuantity();
        }

        private void WidthPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateVolume();
            this.CalculateRecommendedStorageQuantity();
        }

        private void HeightPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateVolume();
            this.CalculateRecommendedStorageQuantity();
        }

        private void IsolationMaterialPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateIsolationPanelKValue();
        }

        private void FloorIsolationMaterialPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateFloorIsolationPanelKValue();
        }

        private void StoredProductCategoryPropertyHasChanged(object sender, EventArgs e)
        {
            this.RefreshStoredProducts();
        }

        /// <summary>
        /// The temperature hint depends only on the product, and the quantity hint on the product
        /// and the cached volume, so their order here does not matter.
        /// </summary>
        private void StoredProductPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateRecommendedStorageTemp();
            this.CalculateRecommendedStorageQuantity();
        }

        /// <summary>
        /// Routes quantity edits to CalculateStockShift, which writes StockShift back through its
        /// own setter.
        /// </summary>
        private void StorageQuantityPropertyHasChanged(object sender, EventArgs e)
        {
            this.CalculateStockShift();
        }

        private void StockShiftPropertyHasChanged(object sender, EventArgs e)
        {

        }
        #endregion

        protected void OnRoomTempChanged()
        {
            // The ?. Invoke skips the call when no handler is attached; every On*Changed method
            // below follows the same pattern.
            this.RoomTempChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnOutsideTempChanged()
        {
            this.OutsideTempChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnCityChanged()
        {
            this.CityChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnMonthChanged()
        {
            this.MonthChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnLengthChanged()
        {
            this.LengthChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnWidthChanged()
        {
            this.WidthChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnHeightChanged()
        {
            this.HeightChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnIsolationMaterialChanged()
        {
            this.IsolationMaterialChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnFloorIsolationMaterialChanged()
        {
            this.FloorIsolationMaterialChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStoredProductCategoryChanged()
        {
            this.StoredProductCategoryChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStoredProductChanged()
        {
            this.StoredProductChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStorageQuantityChanged()
        {
            this.StorageQuantityChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStockShiftChanged()
        {
            this.StockShiftChanged?.Invoke(this, EventArgs.Empty);
        }

        #region Commands

        /// <summary>
        /// Bound from the view. Each command copies a cached derived value into an input property
        /// through its setter, so the usual change chain runs afterwards.
        /// </summary>
        public System.Windows.Input.ICommand SetCityMaximumTempCommand { get; private set; }

        public System.Windows.Input.ICommand SetRecommendedStorageQuantityCommand { get; private set; }

        public System.Windows.Input.ICommand SetRecommendedStorageTempCommand { get; private set; }

        #endregion

        /// <summary>
        /// Sets defaults and loads every choice list from a new DeviceRepository. The hint messages
        /// get their placeholders before the default selections are assigned, so the K-value
        /// messages written by those assignments are not overwritten afterwards.
        /// </summary>
        private void initialize()
        {
            FloorIsolation = true;
            InsideOutsideTempDifferenceMsg = new Message("{0}: -", "@temp_difference_inside_outside_room");
            CityMaximumTempMsg = new Message("{0}: -", "@maximum_temp");
            VolumeMsg = new Message("{0}: -", "@volume");
            IsolationPanelKValueMsg = new Message("{0}: -", "@k_value_isolation_panel");
            FloorIsolationPanelKValueMsg = new Message("{0}: -", "@k_value_isolation_panel");
            RecommendedStorageQuantityMsg = new Message("{0}: -", "@recommended");
            RecommendedStorageTempMsg = new Message("{0}: -", "@recommended");

            DeviceRepository dr = new DeviceRepository();

            this.Cities = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            foreach (City city in dr.GetCities())
            {
                this.Cities.Add(new ListItemViewModel(city, city.TitleKey));
            }

            this.Months = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            foreach (Month month in dr.GetMonths())
            {
                this.Months.Add(new ListItemViewModel(month, month.TitleKey));
            }

            this.VentilationLossFactors = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            foreach (VentilationLossFactor vlf in dr.GetVentilationLossFactors())
            {
                this.VentilationLossFactors.Add(new ListItemViewModel(vlf, vlf.TitleKey));
            }
            // First throws if the repository yields no factor with id 2. The as cast assumes that
            // every item wraps a VentilationLossFactor.
            this.VentilationLossFactor = this.VentilationLossFactors
                .Where(i => (i.Contenct as VentilationLossFactor).VentilationLossFactorId == 2)
                .First();

            this.IsolationMaterials = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            foreach (IsolationMaterial isolationMaterial in dr.GetIsolationMaterials())
            {
                this.IsolationMaterials.Add(new ListItemViewModel(isolationMaterial, isolationMaterial.TitleKey));
            }
            // Assigning through the property raises IsolationMaterialChanged, which fills
            // IsolationPanelKValueMsg right away. The floor selection below works the same way for
            // its own hint.
            this.IsolationMaterial = this.IsolationMaterials
                .Where(i => (i.Contenct as IsolationMaterial).IsolationMaterialId == 1)
                .First();

            this.FloorIsolationMaterials = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            // A second GetIsolationMaterials call with new wrappers gives the floor list its own
            // item objects, separate from the wall list.
            foreach (IsolationMaterial isolationMaterial in dr.GetIsolationMaterials())
            {
                this.FloorIsolationMaterials.Add(new ListItemViewModel(isolationMaterial, isolationMaterial.TitleKey));
            }
            this.FloorIsolationMaterial = this.FloorIsolationMaterials
                .Where(i => (i.Contenct as IsolationMaterial).IsolationMaterialId == 1)
                .First();

            this.StoredProductCategories = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
            foreach (StoredProductCategory storedProductCategory in dr.GetStoredProductCategories())
            {
                this.StoredProductCategories.Add(new ListItemViewModel(storedProductCategory, storedProductCategory.TitleKey));
            }

            // Starts empty. Products appear only after a category is chosen and
            // RefreshStoredProducts runs.
            this.StoredProducts = new System.Collections.ObjectModel.ObservableCollection<ListItemViewModel>();
        }

        /// <summary>
        /// Looks up the selected city's row of maximum temperatures and picks one column by the
        /// month's MonthId. The value is cached in _cityMaximumTemp for SetCityMaximumTempCommand.
        /// </summary>
        private void CalculateCityMaximumTemp()
        {
            if ((this.City != null) && (this.Month != null))
            {
                City city = this.City.Contenct as City;
                int month = (this.Month.Contenct as Month).MonthId;
                // A fresh repository is queried on each call, and the row is matched with ==
                // against the selected City object.
                CityMaximumTemp cityMaximumTemp = new DeviceRepository().GetCityMaximumTemps()
                    .Where(i => i.City == city).FirstOrDefault();

                // MonthId 1 to 12 maps in order onto the first, second and third month columns of
                // spring, summer, autumn and winter; for example, 4 reads
                // SummerFirstMonthMaximumTemp. Any other id leaves _cityMaximumTemp at its
                // previous value, which the message then shows.
                switch (month)
                {
                    case 1:
                        this._cityMaximumTemp = cityMaximumTemp.SpringFirstMonthMaximumTemp;
                        break;
                    case 2:
                        this._cityMaximumTemp = cityMaximumTemp.SpringSecondMonthMaximumTemp;
                        break;
                    case 3:
                        this._cityMaximumTemp = cityMaximumTemp.SpringThirdMonthMaximumTemp;
                        break;
                    case 4:
                        this._cityMaximumTemp = cityMaximumTemp.SummerFirstMonthMaximumTemp;
                        break;
                    case 5:
                        this._cityMaximumTemp = cityMaximumTemp.SummerSecondMonthMaximumTemp;
                        break;
                    case 6:
                        this._cityMaximumTemp = cityMaximumTemp.SummerThirdMonthMaximumTemp;
                        break;
                    case 7:
                        this._cityMaximumTemp = cityMaximumTemp.AutumnFirstMonthMaximumTemp;
                        break;
                    case 8:
                        this._cityMaximumTemp = cityMaximumTemp.AutumnSecondMonthMaximumTemp;
                        break;
                    case 9:
                        this._cityMaximumTemp = cityMaximumTemp.AutumnThirdMonthMaximumTemp;
                        break;
                    case 10:
                        this._cityMaximumTemp = cityMaximumTemp.WinterFirstMonthMaximumTemp;
                        break;
                    case 11:
                        this._cityMaximumTemp = cityMaximumTemp.WinterSecondMonthMaximumTemp;
                        break;
                    case 12:
                        this._cityMaximumTemp = cityMaximumTemp.WinterThirdMonthMaximumTemp;
                        break;
                }

             
                // The non-breaking space keeps the value and its unit together when the text
                // wraps.
                this.CityMaximumTempMsg = new Message("{0}: {1}\u00A0{2}", "@maximum_temp", this._cityMaximumTemp, "@unit_celsius");
            }
            else
            {
                this._cityMaximumTemp = null;
                this.CityMaximumTempMsg = new Message("{0}: -", "@maximum_temp");
            }
        }

        private void CalculateInsideOutsideTempDifference()
        {
            int roomTemp;
            int outsideTemp;
            if (int.TryParse(this.RoomTemp, out roomTemp) && int.TryParse(this.OutsideTemp, out outsideTemp))
            {
                // Computed as outside minus room, in whole degrees only because both values parse
                // as int. Room "-18" and outside "32" give 50, while "2.5" fails to parse and
                // shows the dash.
                int difference = outsideTemp - roomTemp;

                this.InsideOutsideTempDifferenceMsg = new Message("{0}: {1}\u00A0{2}", "@temp_difference_inside_outside_room", difference, "@unit_celsius");
            }
            else
            {
                this.InsideOutsideTempDifferenceMsg = new Message("{0}: -", "@temp_difference_inside_outside_room");
            }
        }

        /// <summary>
        /// Multiplies the three dimensions when all of them parse as doubles in the current
        /// culture's number format, caching the product in _volume. Otherwise it clears the cached
        /// volume.
        /// </summary>
        private void CalculateVolume()
        {
            double valLength;
            double valWidth;
            double valHeight;

            if (double.TryParse(this.Length, out valLength) && double.TryParse(this.Width, out valWidth) && double.TryParse(this.Height, out valHeight))
            {
                this._volume = valLength * valWidth * valHeight;

                // The 0.## format shows at most two decimals: 2.5 x 2.5 x 2.5 = 15.625 displays as
                // 15.63, while _volume keeps the full value.
                this.VolumeMsg = new Message("{0}: {1:0.##}\u00A0{2}", "@volume", this._volume, "@unit_m3");
            }
            else
            {
                this._volume = null;
                this.VolumeMsg = new Message("{0}: -", "@volume");
            }
        }

        /// <summary>
        /// Shows the selected material's KValue as stored. The thickness entered by the user plays
        /// no part in this hint.
        /// </summary>
        private void CalculateIsolationPanelKValue()
        {
            if (this.IsolationMaterial != null)
            {
                double isolationPanelKValue = (this.IsolationMaterial.Contenct as IsolationMaterial).KValue;

                this.IsolationPanelKValueMsg = new Message("{0}: {1}\u00A0{2}", "@k_value_isolation_panel", isolationPanelKValue, "@unit_w_on_m2_k");
            }
            else
            {
                this.IsolationPanelKValueMsg = new Message("{0}: -", "@k_value_isolation_panel");
            }
        }

        private void CalculateFloorIsolationPanelKValue()
        {
            if (this.FloorIsolationMaterial != null)
            {
                double floorIsolationPanelKValue = (this.FloorIsolationMaterial.Contenct as IsolationMaterial).KValue;

                this.FloorIsolationPanelKValueMsg = new Message("{0}: {1}\u00A0{2}", "@k_value_isolation_panel", floorIsolationPanelKValue, "@unit_w_on_m2_k");
            }
            else
            {
                this.FloorIsolationPanelKValueMsg = new Message("{0}: -", "@k_value_isolation_panel");
            }
        }

        private void CalculateRecommendedStorageQuantity()
        {
            // Null when no product is selected or the selection does not hold a StoredProduct.
            double? storageQuantity = (this.StoredProduct?.Contenct as StoredProduct)?.StorageQuantity; 
            if (this._volume.HasValue && storageQuantity.HasValue)
            {
                // Divides the volume by the product's storage quantity and rounds to the nearest
                // thousand; the multiply and divide by 1000 cancel. Volume 60 and quantity 2.5
                // give 24, so 24000; volume 10 and quantity 3 give 3.33, so 3000. Math.Round
                // rounds halves to even, so 2.5 becomes 2000 and 3.5 becomes 4000.
                double tempQuantity = (this._volume.Value / storageQuantity.Value) * 1000;
                this._recommendedStorageQuantity = ((int)Math.Round(tempQuantity / 1000)) * 1000;

                this.RecommendedStorageQuantityMsg = new Message("{0}: {1}\u00A0{2}", "@recommended", this._recommendedStorageQuantity, "@unit_kg");
            }
            else
            {
                this._recommendedStorageQuantity = null;
                this.RecommendedStorageQuantityMsg = new Message("{0}: -", "@recommended");
            }
        }

        /// <summary>
        /// Takes the product's StorageTemperature as is and caches it for
        /// SetRecommendedStorageTempCommand. With no product selected, the value is null and the
        /// hint shows a dash.
        /// </summary>
        private void CalculateRecommendedStorageTemp()
        {
            this._recommendedStorageTemp = (this.StoredProduct?.Contenct as StoredProduct)?.StorageTemperature;

            if (this._recommendedStorageTemp.HasValue)
            {
                this.RecommendedStorageTempMsg = new Message("{0}: {1}\u00A0{2}", "@recommended", this._recommendedStorageTemp, "@unit_celsius");
            }
            else
            {
                this.RecommendedStorageTempMsg = new Message("{0}: -", "@recommended");
            }
        }

        /// <summary>
        /// Sets StockShift to a tenth of StorageQuantity: "24000" becomes "2400" and "1500" becomes
        /// "150". Text that does not parse empties StockShift.
        /// </summary>
        private void CalculateStockShift()
        {
            double storageQuantity;
            if (double.TryParse(this.StorageQuantity, out storageQuantity))
            {
                // Goes through the StockShift setter, so its notification fires. ToString uses the
                // current culture, the same one used when parsing.
                this.StockShift = (storageQuantity * 0.1).ToString();
            }
            else
            {
                this.StockShift = string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the product list for the selected category from a new repository query. The
        /// same ObservableCollection is cleared and refilled rather than replaced, so views bound
        /// to it follow through its collection notifications.
        /// </summary>
        private void RefreshStoredProducts()
        {
            DeviceRepository dr = new DeviceRepository();
            // Reads StoredProductCategory.Contenct with no null check, so this expects a category
            // to be selected.
            var storedProducts = dr.GetStoredProducts()
                .Where(i => i.StoredProductCategory == this.StoredProductCategory.Contenct);
            this.StoredProducts.Clear();
            foreach (StoredProduct sp in storedProducts)
            {
                this.StoredProducts.Add(new ListItemViewModel(sp, sp.TitleKey));
            }
        }

        /// <summary>
        /// Copies the cached city maximum into OutsideTemp as text, and the setter then recomputes
        /// the temperature difference hint. Nothing happens while no maximum is cached.
        /// </summary>
        private void SetCityMaximumTemp()
        {
            if (this._cityMaximumTemp.HasValue)
            {
                this.OutsideTemp = this._cityMaximumTemp.ToString();
            }
        }

        /// <summary>
        /// Copies the rounded recommendation into StorageQuantity. That setter in turn recomputes
        /// StockShift, so one command updates both fields.
        /// </summary>
        private void SetRecommendedStorageQuantity()
        {
            if (this._recommendedStorageQuantity.HasValue)
            {
                this.StorageQuantity = this._recommendedStorageQuantity.ToString();
            }
        }

        /// <summary>
        /// Fills FinalTemp with the product's recommended storage temperature. FinalTemp has no
        /// change event, so no hint is updated.
        /// </summary>
        private void SetRecommendedStorageTemp()
        {
            if (this._recommendedStorageTemp.HasValue)
            {
                this.FinalTemp = this._recommendedStorageTemp.ToString();
            }
        }

        /// <summary>
        /// Validates every field in form order and collects one bulleted Message per problem, so
        /// all errors show at once instead of stopping at the first. Returns true, and stores the
        /// ColdRoom and its calculation result, only when every check passed.
        /// </summary>
        public override bool Calculate()
        {
            bool success = true;
            // Results of any earlier run are cleared first, so after a failed run ColdRoom and
            // CalculationResult stay null.
            this.Errors = new List<Message>();
            this.ColdRoom = null;
            this.CalculationResult = null;

            string errorMsg;
            double valDouble;
            int valInt;
            // These flags record which temperatures passed their own check. The cross-checks at
            // the end then compare only validated values and add no second error for a field that
            // already failed.
            bool validRoomTemp = true;
            bool validOutsideTemp = true;
            bool validEnteringTemp = true;
            bool validFinalTemp = true;

            ColdRoom coldRoom = new ColdRoom();
            if (!Utility.DoubleValidation(this.RoomTemp, -50, 50, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@room_temperature", errorMsg));
                success = false;
                validRoomTemp = false;
            }
            // Each value is copied into coldRoom whether or not its check passed. coldRoom is kept
            // only when success stays true, so a failed value never reaches the calculator.
            coldRoom.RoomTemp = valDouble;

            // The outside temperature has its own range, 5 to 60, rather than the -50 to 50 used
            // for the room.
            if (!Utility.DoubleValidation(this.OutsideTemp, 5, 60, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@outside_temperature", errorMsg));
                success = false;
                validOutsideTemp = false;
            }
            coldRoom.OutsideTemp = valDouble;

            if (this.VentilationLossFactor == null)
            {
                this.Errors.Add(new Message("● {0}: {1}", "@ventilation_loss_factor", "@error_choose_item"));
                success = false;
            }
            coldRoom.VentilationLossFactor = this.VentilationLossFactor?.Contenct as VentilationLossFactor;

            if (!Utility.DoubleValidation(this.RunningTimeInstallation, 1, 24, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@running_time_installation", errorMsg));
                success = false;
            }
            coldRoom.RunningTimeInstallation = valDouble;

            if (!Utility.DoubleValidation(this.Length, 0, double.MaxValue, true, false, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@length", errorMsg));
                success = false;
            }
            coldRoom.Length = valDouble;

            if (!Utility.DoubleValidation(this.Width, 0, double.MaxValue, true, false, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@width", errorMsg));
                success = false;
            }
            coldRoom.Width = valDouble;

            if (!Utility.DoubleValidation(this.Height, 0, double.MaxValue, true, false, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@height", errorMsg));
                success = false;
            }
            coldRoom.Height = valDouble;

            if (this.IsolationMaterial == null)
            {
                this.Errors.Add(new Message("● {0}: {1}", "@isolation_material", "@error_choose_item"));
                success = false;
            }
            coldRoom.IsolationMaterial = this.IsolationMaterial?.Contenct as IsolationMaterial;

            if (!Utility.IntValidation(this.IsolationMaterialThickness, 10, 250, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@thickness", errorMsg));
                success = false;
            }
            coldRoom.IsolationThickness = valInt;

            // The assignment inside the condition both stores the flag on coldRoom and tests it.
            // When the flag is false, the floor material and floor thickness are neither validated
            // nor set.
            if (coldRoom.HasFloorIsolation = this.FloorIsolation)
            {
                if (this.FloorIsolationMaterial == null)
                {
                    this.Errors.Add(new Message("● {0}: {1}", "@floor_isolation_material", "@error_choose_item"));
                    success = false;
                }
                coldRoom.FloorIsolationMaterial = this.FloorIsolationMaterial?.Contenct as IsolationMaterial;

                if (!Utility.IntValidation(this.FloorIsolationMaterialThickness, 10, 250, out valInt, out errorMsg))
                {
                    this.Errors.Add(new Message("● {0} ({1}): {2}", "@thickness", "@floor", errorMsg));
                    success = false;
                }
                coldRoom.FloorIsolationThickness = valInt;
            }

            if (!Utility.DoubleValidation(this.FansPower, 0, double.MaxValue, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@fans_power", errorMsg));
                success = false;
            }
            coldRoom.FansPower = valDouble;

            // Working-time errors join two keys with a hyphen in the label, so the message names
            // both the load and its working time.
            if (!Utility.IntValidation(this.FansPowerWorkingTime, 0, 24, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}-{1}: {2}", "@fans_power", "@working_time", errorMsg));
                success = false;
            }
            coldRoom.FansPowerWorkingTime = valInt;

            if (!Utility.DoubleValidation(this.Illumination, 0, double.MaxValue, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@illumination", errorMsg));
                success = false;
            }
            coldRoom.Illumination = valDouble;

            if (!Utility.IntValidation(this.IlluminationWorkingTime, 0, 24, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}-{1}: {2}", "@illumination", "@working_time", errorMsg));
                success = false;
            }
            coldRoom.IlluminationWorkingTime = valInt;

            if (!Utility.IntValidation(this.Persons, 0, int.MaxValue, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@persons", errorMsg));
                success = false;
            }
            coldRoom.Persons = valInt;

            if (!Utility.IntValidation(this.PersonsWorkingTime, 0, 24, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}-{1}: {2}", "@persons", "@working_time", errorMsg));
                success = false;
            }
            coldRoom.PersonsWorkingTime = valInt;

            if (!Utility.DoubleValidation(this.Forklifts, 0, double.MaxValue, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@forklifts_others", errorMsg));
                success = false;
            }
            coldRoom.ForkliftsAndOthers = valDouble;

            if (!Utility.IntValidation(this.ForkliftsWorkingTime, 0, 24, out valInt, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}-{1}: {2}", "@forklifts_others", "@working_time", errorMsg));
                success = false;
            }
            coldRoom.ForkliftsAndOthersWorkingTime = valInt;

            // Uses the same assignment-and-test pattern as the floor block. The defrost count must
            // be 1 to 24 and the defrost time 1 to 59.
            if (coldRoom.HasElectricDefrost = this.ElectricDefrost)
            {
                if (!Utility.DoubleValidation(this.ElectricDefrostHeatersPower, 0, double.MaxValue, out valDouble, out errorMsg))
                {
                    this.Errors.Add(new Message("● {0}: {1}", "@heaters_power", errorMsg));
                    success = false;
                }
                coldRoom.HeatersPower = valDouble;

                if (!Utility.IntValidation(this.ElectricDefrostPerDay, 1, 24, out valInt, out errorMsg))
                {
                    this.Errors.Add(new Message("● {0}: {1}", "@defrost_per_day", errorMsg));
                    success = false;
                }
                coldRoom.DefrostPerDay = valInt;

                if (!Utility.IntValidation(this.ElectricDefrostTime, 1, 59, out valInt, out errorMsg))
                {
                    this.Errors.Add(new Message("● {0}: {1}", "@defrost_time", errorMsg));
                    success = false;
                }
                coldRoom.DefrostTime = valInt;
            }

            // Only the product choice is required here; the category selection itself is not
            // checked.
            if (this.StoredProduct == null)
            {
                this.Errors.Add(new Message("● {0}: {1}", "@stored_product", "@error_choose_item"));
                success = false;
            }
            coldRoom.StoredProduct = this.StoredProduct?.Contenct as StoredProduct;

            if (!Utility.DoubleValidation(this.StorageQuantity, 0, double.MaxValue, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@storage_quantity", errorMsg));
                success = false;
            }
            coldRoom.StorageQuantity = valDouble;

            // StockShift is normally filled from StorageQuantity, but its text is validated here
            // on its own because the field can also be edited directly.
            if (!Utility.DoubleValidation(this.StockShift, 0, double.MaxValue, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@stock_shift", errorMsg));
                success = false;
            }
            coldRoom.StockShift = valDouble;

            if (!Utility.DoubleValidation(this.EnteringTemp, -50, 50, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@entering_temperature", errorMsg));
                success = false;
                validEnteringTemp = false;
            }
            coldRoom.EnteringTemp = valDouble;

            // CoolDownTime has no upper cap here. Values above 24 only raise CoolDownTimeWarning
            // in the form.
            if (!Utility.DoubleValidation(this.CoolDownTime, 0, double.MaxValue, true, false, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@cool_down_congelation_time", errorMsg));
                success = false;
            }
            coldRoom.CoolDownAndCongelationTime = valDouble;

            if (!Utility.DoubleValidation(this.FinalTemp, -50, 50, out valDouble, out errorMsg))
            {
                this.Errors.Add(new Message("● {0}: {1}", "@final_temperature", errorMsg));
                success = false;
                validFinalTemp = false;
            }
            coldRoom.FinalTemp = valDouble;

            // The cross-checks require outside at least room temperature, final at least room
            // temperature, and entering at least final temperature. For example, room -18 with
            // final -20 fails the second check, while entering 5 with final -18 passes the third.
            if ((validRoomTemp && validOutsideTemp) && (coldRoom.OutsideTemp < coldRoom.RoomTemp))
            {
                this.Errors.Add(new Message("● {0}", "@error_out_room_temp"));
                success = false;
            }

            if ((validRoomTemp && validFinalTemp) && (coldRoom.FinalTemp < coldRoom.RoomTemp))
            {
                this.Errors.Add(new Message("● {0}", "@error_final_room_temp"));
                success = false;
            }

            if ((validEnteringTemp && validFinalTemp) && (coldRoom.EnteringTemp < coldRoom.FinalTemp))
            {
                this.Errors.Add(new Message("● {0}", "@error_entering_final_temp"));
                success = false;
            }

            // ColdRoom is set before the calculator runs, and the calculator receives that stored
            // instance.
            if (success)
            {
                this.ColdRoom = coldRoom;

                ColdRoomCalculationResult calculationResult = ColdRoomCalculator.Calculate(this.ColdRoom);
                this.CalculationResult = calculationResult;
            }

            return success;
        }
    }
}
