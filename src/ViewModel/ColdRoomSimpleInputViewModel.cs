/*
 * Collects the basic cold-room inputs as text and list choices, shows live derived figures, and
 * turns the inputs into a full room for the calculator. Each setter of city, month and the three
 * dimensions raises a private event. That event's handler recomputes the maximum outside
 * temperature or the volume and replaces CityMaximumTempMsg or VolumeMsg. The selectable lists are
 * loaded once from DeviceRepository during construction. Calculate validates the fields and fills
 * a ColdRoom with usage data and fixed defaults. On success it stores the room and the
 * calculator's result in the inherited properties that ColdRoomViewModel reads.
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
    public class ColdRoomSimpleInputViewModel : CalculatorInputViewModel
    {
        #region Events

        /// <summary>
        /// These private events are raised by the matching property setters, and the constructor
        /// subscribes this class's handlers. Editing an input therefore always triggers the
        /// matching recomputation here.
        /// </summary>
        private event EventHandler<EventArgs> ColdRoomUsageChanged;
        private event EventHandler<EventArgs> CityChanged;
        private event EventHandler<EventArgs> MonthChanged;
        private event EventHandler<EventArgs> LengthChanged;
        private event EventHandler<EventArgs> WidthChanged;
        private event EventHandler<EventArgs> HeightChanged;

        #endregion

        #region Fields
        private ListItemViewModel _coldRoomUsage;
        private string _outsideTemp;
        private ListItemViewModel _city;
        private ListItemViewModel _month;
        private Message _cityMaximumTempMsg;
        private string _length;
        private string _width;
        private string _height;
        private Message _volumeMsg;
        private string _storageQuantity;
        #endregion

        #region Private Calculation Fields
        /// <summary>
        /// SetCityMaximumTemp copies _cityMaximumTemp into OutsideTemp. Each of these fields goes
        /// back to null when its inputs are incomplete or cannot be parsed.
        /// </summary>
        private int? _cityMaximumTemp;
        private double? _volume;
        #endregion

        public ColdRoomSimpleInputViewModel(CalculatorViewModel calculator)
            : base(calculator)
        {
            // Handlers are attached before initialize runs. initialize sets only the message and
            // list properties, so no recomputation happens during construction.
            SetCityMaximumTempCommand = new ActionCommand(SetCityMaximumTemp);

            ColdRoomUsageChanged += ColdRoomSimpleInputViewModel_ColdRoomeUsageChanged;
            CityChanged += ColdRoomSimpleInputViewModel_CityChanged;
            MonthChanged += ColdRoomSimpleInputViewModel_MonthChanged;
            LengthChanged += ColdRoomSimpleInputViewModel_LengthChanged;
            WidthChanged += ColdRoomSimpleInputViewModel_WidthChanged;
            HeightChanged += ColdRoomSimpleInputViewModel_HeightChanged;

            initialize();
        }

        private void ColdRoomSimpleInputViewModel_ColdRoomeUsageChanged(object sender, EventArgs e)
        {
            
        }

        private void ColdRoomSimpleInputViewModel_CityChanged(object sender, EventArgs e)
        {
            CalculateCityMaximumTemp();
        }

        private void ColdRoomSimpleInputViewModel_MonthChanged(object sender, EventArgs e)
        {
            CalculateCityMaximumTemp();
        }

        private void ColdRoomSimpleInputViewModel_LengthChanged(object sender, EventArgs e)
        {
            CalculateVolume();
        }

        private void ColdRoomSimpleInputViewModel_WidthChanged(object sender, EventArgs e)
        {
            CalculateVolume();
        }

        private void ColdRoomSimpleInputViewModel_HeightChanged(object sender, EventArgs e)
        {
            CalculateVolume();
        }

        #region Properties
        public ListItemViewModel ColdRoomUsage
        {
            get { return _coldRoomUsage; }
            set
            {
                _coldRoomUsage = value;
                // Also notifies ColdRoomUsageComment and IsVisibleStorageQuantity, because both
                // are computed from the selection and have no setters of their own.
                OnPropertyChanged("ColdRoomUsage");
                OnPropertyChanged("ColdRoomUsageComment");
                OnPropertyChanged("IsVisibleStorageQuantity");

                OnColdRoomUsageChanged();
            }
        }
        public string OutsideTemp
        {
            get { return _outsideTemp; }
            set
            {
                // Kept as raw text and parsed only in Calculate. SetCityMaximumTemp may overwrite
                // it.
                _outsideTemp = value;
                OnPropertyChanged("OutsideTemp");
            }
        }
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
        public Message CityMaximumTempMsg
        {
            get { return _cityMaximumTempMsg; }
            set
            {
                _cityMaximumTempMsg = value;
                OnPropertyChanged("CityMaximumTempMsg");
            }
        }
        public string Length
        {
            get { return _length; }
            set
            {
                // Raw text. Each change re-runs CalculateVolume through LengthChanged, so
                // VolumeMsg follows typing; for example, a non-numeric entry turns it back to the
                // dash form. Width and Height work the same way.
                _length = value;
                OnPropertyChanged("Length");

                OnLengthChanged();
            }
        }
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
        public Message VolumeMsg
        {
            get { return _volumeMsg; }
            set
            {
                _volumeMsg = value;
                OnPropertyChanged("VolumeMsg");
            }
        }
        public string StorageQuantity
        {
            get { return _storageQuantity; }
            set
            {
                // Calculate validates this only for usages with id 5 or 6. For every other usage
                // the typed value is ignored and a quantity is derived from the volume.
                _storageQuantity = value;
                OnPropertyChanged("StorageQuantity");
            }
        }

        public string ColdRoomUsageComment
        {
            // Null when nothing is selected or when the item's content is not a ColdRoomUsage.
            get { return ColdRoomUsage?.Contenct is ColdRoomUsage ? (ColdRoomUsage.Contenct as ColdRoomUsage).CommentKey : null; }
        }
        public bool IsVisibleStorageQuantity
        {
            get
            {
                // Builds a new repository on every read. Returns true only when the selected
                // content is one of the usages with id 5 or 6, the same ids for which Calculate
                // requires StorageQuantity.
                var deviceRepository = new DeviceRepository();
                var indefiniteUsages = from u in deviceRepository.GetColdRoomUsages()
                                       where u.ColdRoomUsageId == 5 || u.ColdRoomUsageId == 6
                                       select u;
                return indefiniteUsages.Contains(ColdRoomUsage?.Contenct);
            }
        }

        public bool IsExpandedCitiesTempGuid { get; set; }
        public ObservableCollection<ListItemViewModel> ColdRoomUsages { get; private set; }
        public ObservableCollection<ListItemViewModel> Cities { get; private set; }
        public ObservableCollection<ListItemViewModel> Months { get; private set; }

        #endregion

        #region Protected Methods
        protected void OnColdRoomUsageChanged()
        {
            // Each On…Changed helper checks for subscribers first, because an event with no
            // handlers is null.
            if (ColdRoomUsageChanged != null)
                ColdRoomUsageChanged(this, EventArgs.Empty);
        }

        protected void OnCityChanged()
        {
            if (CityChanged != null)
                CityChanged(this, EventArgs.Empty);
        }

        protected void OnMonthChanged()
        {
            if (MonthChanged != null)
                MonthChanged(this, EventArgs.Empty);
        }

        protected void OnLengthChanged()
        {
            if (LengthChanged != null)
                LengthChanged(this, EventArgs.Empty);
        }

        protected void OnWidthChanged()
        {
            if (WidthChanged != null)
                WidthChanged(this, EventArgs.Empty);
        }

        protected void OnHeightChanged()
        {
            if (HeightChanged != null)
                HeightChanged(this, EventArgs.Empty);
        }
        #endregion

        #region Commands

        public System.Windows.Input.ICommand SetCityMaximumTempCommand { get; private set; }

        #endregion

        #region Private Methods
        /// <summary>
        /// Starts both messages in their dash form. Wraps each repository entity in a
        /// ListItemViewModel keyed by its TitleKey, so a selection later exposes the entity through
        /// Contenct.
        /// </summary>
        private void initialize()
        {
            CityMaximumTempMsg = new Message("{0}: -", "@maximum_temp");
            VolumeMsg = new Message("{0}: -", "@volume");

            var repository = new DeviceRepository();

            ColdRoomUsages = new ObservableCollection<ListItemViewModel>();
            foreach (var cru in repository.GetColdRoomUsages())
                ColdRoomUsages.Add(new ListItemViewModel(cru, cru.TitleKey));

            Cities = new ObservableCollection<ListItemViewModel>();
            foreach (var c in repository.GetCities())
                Cities.Add(new ListItemViewModel(c, c.TitleKey));

            Months = new ObservableCollection<ListItemViewModel>();
            foreach (var m in repository.GetMonths())
                Months.Add(new ListItemViewModel(m, m.TitleKey));
        }

        /// <summary>
        /// Needs both a city and a month. The month's MonthId picks one of twelve seasonal fields
        /// in the city's row: ids 1 to 3 read the spring fields and 10 to 12 the winter fields, so
        /// MonthId 5 reads SummerSecondMonthMaximumTemp. An id outside 1–12 matches no case and
        /// keeps the previous _cityMaximumTemp.
        /// </summary>
        private void CalculateCityMaximumTemp()
        {
            if (City != null && Month != null)
            {
                var city = City.Contenct as City;
                var month = (Month.Contenct as Month).MonthId;
                // The row is found by comparing its City with the selected content using ==.
                var cityMaximumTemp = new DeviceRepository().GetCityMaximumTemps().
                    Where(i => i.City == city).FirstOrDefault();

                switch (month)
                {
                    case 1:
                        _cityMaximumTemp = cityMaximumTemp.SpringFirstMonthMaximumTemp;
                        break;
                    case 2:
                        _cityMaximumTemp = cityMaximumTemp.SpringSecondMonthMaximumTemp;
                        break;
                    case 3:
                        _cityMaximumTemp = cityMaximumTemp.SpringThirdMonthMaximumTemp;
                        break;
                    case 4:
                        _cityMaximumTemp = cityMaximumTemp.SummerFirstMonthMaximumTemp;
                        break;
                    case 5:
                        _cityMaximumTemp = cityMaximumTemp.SummerSecondMonthMaximumTemp;
                        break;
                    case 6:
                        _cityMaximumTemp = cityMaximumTemp.SummerThirdMonthMaximumTemp;
                        break;
                    case 7:
                        _cityMaximumTemp = cityMaximumTemp.AutumnFirstMonthMaximumTemp;
                        break;
                    case 8:
                        _cityMaximumTemp = cityMaximumTemp.AutumnSecondMonthMaximumTemp;
                        break;
                    case 9:
                        _cityMaximumTemp = cityMaximumTemp.AutumnThirdMonthMaximumTemp;
                        break;
                    case 10:
                        _cityMaximumTemp = cityMaximumTemp.WinterFirstMonthMaximumTemp;
                        break;
                    case 11:
                        _cityMaximumTemp = cityMaximumTemp.WinterSecondMonthMaximumTemp;
                        break;
                    case 12:
                        _cityMaximumTemp = cityMaximumTemp.WinterThirdMonthMaximumTemp;
                        break;
                }

                // The non-breaking space keeps the value and the unit on one line.
                CityMaximumTempMsg = new Message("{0}: {1}\u00A0{2}", "@maximum_temp", _cityMaximumTemp, "@unit_celsius");
            }
            else
            {
                _cityMaximumTemp = null;
                CityMaximumTempMsg = new Message("{0}: -", "@maximum_temp");
            }
        }
        /// <summary>
        /// Runs on every dimension edit. All three strings must parse with double.TryParse under
        /// the current culture; for example, 4, 3 and 2.5 give 30, shown with at most two decimals.
        /// Any empty or unparsable side clears _volume and restores the dash message.
        /// </summary>
        private void CalculateVolume()
        {
            double length, width, height;
            if (double.TryParse(Length, out length) &&
                double.TryParse(Width, out width) &&
                double.TryParse(Height, out height))
            {
                _volume = length * width * height;
                VolumeMsg = new Message("{0}: {1:0.##}\u00A0{2}", "@volume", _volume, "@unit_m3");
            }
            else
            {
                _volume = null;
                VolumeMsg = new Message("{0}: -", "@volume");
            }
        }
        /// <summary>
        /// Runs through SetCityMaximumTempCommand. With no computed maximum it does nothing, so
        /// OutsideTemp keeps what the user typed.
        /// </summary>
        private void SetCityMaximumTemp()
        {
            if (_cityMaximumTemp.HasValue)
                OutsideTemp = _cityMaximumTemp.ToString();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns whether every input passed. Errors, ColdRoom and CalculationResult are reset
        /// first, so a failed run leaves no earlier room or result behind and the caller sees only
        /// this run's messages.
        /// </summary>
        public override bool Calculate()
        {
            var isValid = true;
            Errors = new List<Message>();
            ColdRoom = null;
            CalculationResult = null;
            string message;
            double temp;

            var coldRoom = new ColdRoom();

            #region Validation

            if (ColdRoomUsage == null)
            {
                Errors.Add(new Message("● {0}: {1}", "@cold_room_usage", "@error_choose_item"));
                isValid = false;
            }

            // Usage data is copied even when other fields fail. The room is published only if
            // isValid stays true, so a partly filled room is discarded.
            var coldRoomUsage = ColdRoomUsage?.Contenct as ColdRoomUsage;
            if (coldRoomUsage != null)
            {
                coldRoom.RoomTemp = coldRoomUsage.RoomTemp;
                coldRoom.StoredProduct = coldRoomUsage.StoredProduct;
                coldRoom.EnteringTemp = coldRoomUsage.EnteringTemp;
                coldRoom.CoolDownAndCongelationTime = coldRoomUsage.CoolDownTime;
                coldRoom.FinalTemp = coldRoomUsage.FinalTemp;
            }


            // The arguments 5 and 60 are passed as given. Whatever DoubleValidation puts into temp
            // is written to the room even on failure, and the room is then discarded.
            if (!Utility.DoubleValidation(OutsideTemp, 5, 60, out temp, out message))
            {
                Errors.Add(new Message("● {0}: {1}", "@outside_temperature", message));
                isValid = false;
            }
            coldRoom.OutsideTemp = temp;


            // Each dimension reuses temp and message, and each failure adds its own bullet, so
            // every bad field is reported in one run.
            if (!Utility.DoubleValidation(Length, 0, double.MaxValue, true, false, out temp, out message))
            {
                Errors.Add(new Message("● {0}: {1}", "@length", message));
                isValid = false;
            }
            coldRoom.Length = temp;


            if (!Utility.DoubleValidation(Width, 0, double.MaxValue, true, false, out temp, out message))
            {
                Errors.Add(new Message("● {0}: {1}", "@width", message));
                isValid = false;
            }
            coldRoom.Width = temp;


            if (!Utility.DoubleValidation(Height, 0, double.MaxValue, true, false, out temp, out message))
            {
                Errors.Add(new Message("● {0}: {1}", "@height", message));
                isValid = false;
            }
            coldRoom.Height = temp;


            // Storage quantity and stock shift are set only when a usage is chosen.
            if (coldRoomUsage != null)
            {
                if (coldRoomUsage.ColdRoomUsageId == 5 ||  coldRoomUsage.ColdRoomUsageId == 6)
                {
                    if (!Utility.DoubleValidation(StorageQuantity, 0, double.MaxValue, out temp, out message))
                    {
                        Errors.Add(new Message("● {0}: {1}", "@entrance_load_volume", message));
                        isValid = false;
                    }
                    coldRoom.StorageQuantity = temp;
                }
                else
                {
                    // Room volume divided by the usage's StorageQuantityRatio, times 1000. It
                    // reads the dimensions just stored, so it must come after their checks. For
                    // example, volume 30 with ratio 2 gives 15000.
                    coldRoom.StorageQuantity = ((coldRoom.Width * coldRoom.Length * coldRoom.Height) / coldRoomUsage.StorageQuantityRatio) * 1000;
                }

                // Stock shift is 10% of the quantity below 300000 and 5% from 300000 up: 15000
                // gives 1500, and 400000 gives 20000.
                if (coldRoom.StorageQuantity < 300000)
                {
                    coldRoom.StockShift = coldRoom.StorageQuantity * 0.1;
                }
                else
                {
                    coldRoom.StockShift = coldRoom.StorageQuantity * 0.05;
                }
            }

            #endregion

            // go ahead
            if (isValid)
            {
                var deviceRepository = new DeviceRepository();

                // Settings the simple form does not ask for are fixed here. The ventilation factor
                // and both isolation materials are looked up by id 1, and First requires that such
                // an entry exists.
                coldRoom.VentilationLossFactor = deviceRepository.GetVentilationLossFactors().Where(i => i.VentilationLossFactorId == 1).First();
                coldRoom.RunningTimeInstallation = 18;
                coldRoom.FansPower = 250;
                coldRoom.FansPowerWorkingTime = 20; 
                coldRoom.Illumination = 1000;
                coldRoom.Persons = 2;
                coldRoom.PersonsWorkingTime = 8;
                coldRoom.ForkliftsAndOthers = 0;
                coldRoom.ForkliftsAndOthersWorkingTime = 0;
                coldRoom.HasElectricDefrost = false;
                coldRoom.IsolationMaterial = deviceRepository.GetIsolationMaterials().Where(i => i.IsolationMaterialId == 1).First();
                coldRoom.IsolationThickness = 100;
                coldRoom.HasFloorIsolation = true;
                coldRoom.FloorIsolationMaterial = deviceRepository.GetIsolationMaterials().Where(i => i.IsolationMaterialId == 1).First();
                coldRoom.FloorIsolationThickness = 50;

                // ColdRoom is assigned before calculating, so it stays available alongside the
                // result for ColdRoomViewModel to pass to the print page.
                ColdRoom = coldRoom;

                var result = ColdRoomCalculator.Calculate(ColdRoom);
                CalculationResult = result;
            }

            return isValid;
        }
        #endregion
    }
}
