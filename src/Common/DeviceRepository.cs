/*
 * Supplies the lookup tables used for device selection, each kept in a static field that is filled
 * on first request and then shared by every DeviceRepository instance for the rest of the process.
 * The data comes from three sources: lists built directly in code, text resources embedded in this
 * assembly and parsed by TextDataReader, and the names of schematic images compiled into the entry
 * assembly's WPF resources. Each public getter checks its field for null, calls a loader once and
 * stores the result, so later calls from any instance return the same sequence object.
 * LoadMainData uses a throwaway instance to fill the larger caches up front; all other tables stay
 * lazy until first asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Boomerang.Model.Utility;
using Boomerang.Model.Device;
using System.Reflection;

namespace Boomerang.Common
{
    public partial class DeviceRepository
    {
        #region 静态字段
        /// <summary>
        /// Prefix compared case-insensitively with resource keys, which carry no leading slash; the
        /// trailing slash limits matches to entries inside this folder, so a sibling such as
        /// "Model/DeviceSchematicX" is not picked up.
        /// </summary>
        private const string DeviceSchematicPath = "Model/DeviceSchematic/";

        /// <summary>
        /// Every cache field uses null to mean "not loaded yet" and is never reset, so whatever a
        /// loader returns first, including an empty list, is kept and handed out for the life of
        /// the process.
        /// </summary>
        private static IEnumerable<Refrigrant> _refrigrants;
        private static IEnumerable<CapacityUnit> _capcityUnits;
        private static IEnumerable<EvaporatorUsage> _evaporatorUsages;
        private static IEnumerable<WeatherCondition> _weatherConditions;
        private static IEnumerable<FinSpace> _finSpaces;
        private static IEnumerable<CompressorType> _compressorTypes;
        private static IEnumerable<CompressorModel> _compressorModels;
        private static IEnumerable<FreonAirEvaporator> _freonAirEvaporators;
        private static IEnumerable<FreonAirCondenser> _freonAirCondensers;
        private static IEnumerable<EvpCompressorCapacity> _evpCompressorCapacities;
        private static IEnumerable<CndCompressorCapacity> _cndCompressorCapacities;
        private static IEnumerable<CondenserUsage> _condenserUsages;
        private static IEnumerable<RefrigrantEvaporatorUsage> _refrigrantEvaporatorUsages;
        private static IEnumerable<RefrigrantCondenserUsage> _refrigrantCondenserUsages;
        private static IEnumerable<MultiCircuitsEvaporatorsWorkingCondition> _multiCircuitsEvaporatorsWorkingConditions;
        private static IEnumerable<MCEvpsCompressorCount> _mcevpsCompressorCounts;
        private static IEnumerable<StoredProductCategory> _storedProductCategories;
        private static IEnumerable<StoredProduct> _storedProducts;
        private static IEnumerable<VentilationLossFactor> _ventilationLossFactors;
        private static IEnumerable<IsolationMaterial> _isolationMaterials;
        private static IEnumerable<City> _cities;
        private static IEnumerable<Month> _months;
        private static IEnumerable<CityMaximumTemp> _cityMaximumTemps;
        private static IEnumerable<ColdRoomUsage> _coldRoomUsages;
        /// <summary>
        /// Maps each device name taken from a schematic file name to the "/"-prefixed resource URI
        /// of that file; it uses the default comparer, so keys are case-sensitive even though
        /// GetDeviceSchematics searches them without regard to case.
        /// </summary>
        private static Dictionary<string, string> _deviceSchematicUris;
        #endregion

        /// <summary>
        /// The new instance is discarded afterwards; the effect lasts because every cache it fills
        /// is static. Any exception from reading an embedded resource surfaces here rather than on
        /// the first lookup.
        /// </summary>
        public static void LoadMainData()
        {
            DeviceRepository repository = new DeviceRepository();

            //预先加载原始数据并填充静态缓存
            repository.GetFreonAirEvaporators();
            repository.GetFreonAirCondensers();
            repository.GetEvpCompressorCapacities();
            repository.GetCndCompressorCapacities();
            repository.GetStoredProductCategories();
            repository.GetStoredProducts();
            repository.GetCities();
            repository.GetCityMaximumTemps();

            // Reads the entry assembly's resources, so it needs a managed entry assembly whose
            // compiled resources include the schematic folder.
            repository.GetDeviceSchematicUris();
        }

        #region 追加的公共方法


        /// <summary>
        /// All the public getters below follow this pattern: the returned object is the shared
        /// cached one, so a caller that casts it to List and edits it changes the data every later
        /// caller sees.
        /// </summary>
        public IEnumerable<CapacityUnit> GetCapacityUnits()
        {
            if (_capcityUnits == null)
            {
                _capcityUnits = getCapcityUnits();
            }
            return _capcityUnits;
        }

        public IEnumerable<EvaporatorUsage> GetEvaporatorUsages()
        {
            if (_evaporatorUsages == null)
            {
                _evaporatorUsages = getEvaporatorUsages();
            }
            return _evaporatorUsages;
        }

        public IEnumerable<CondenserUsage> GetCondenserUsages()
        {
            if (_condenserUsages == null)
            {
                _condenserUsages = getCondenserUsages();
            }
            return _condenserUsages;
        }

        public IEnumerable<WeatherCondition> GetWeatherConditions()
        {
            if (_weatherConditions == null)
            {
                _weatherConditions = getWeatherConditions();
            }
            return _weatherConditions;
        }
        public IEnumerable<FinSpace> GetFinSpaces()
        {
            if (_finSpaces == null)
            {
                _finSpaces = getFinSpaces();
            }
            return _finSpaces;
        }

        public IEnumerable<CompressorType> GetCompressorTypes()
        {
            if (_compressorTypes == null)
            {
                _compressorTypes = getCompressorTypes();
            }
            return _compressorTypes;
        }

        public IEnumerable<CompressorModel> GetCompressorModels()
        {
            if (_compressorModels == null)
            {
                _compressorModels = getCompressorModels();
            }
            return _compressorModels;
        }

        public IEnumerable<EvpCompressorCapacity> GetEvpCompressorCapacities()
        {
            if (_evpCompressorCapacities == null)
            {
                _evpCompressorCapacities = getEvpCompressorCapacities();
            }
            return _evpCompressorCapacities;
        }

        public IEnumerable<CndCompressorCapacity> GetCndCompressorCapacities()
        {
            if (_cndCompressorCapacities == null)
            {
                _cndCompressorCapacities = getCndCompressorCapacities();
            }
            return _cndCompressorCapacities;
        }

        public IEnumerable<RefrigrantEvaporatorUsage> GetRefrigrantEvaporatorUsages()
        {
            if (_refrigrantEvaporatorUsages == null)
            {
                _refrigrantEvaporatorUsages = getRefrigrantEvaporatorUsages();
            }
            return _refrigrantEvaporatorUsages;
        }

        public IEnumerable<RefrigrantCondenserUsage> GetRefrigrantCondenserUsages()
        {
            if (_refrigrantCondenserUsages == null)
            {
                _refrigrantCondenserUsages = getRefrigrantCondenserUsages();
            }
            return _refrigrantCondenserUsages;
        }

        /// <summary>
        /// The resource name comes from GetSelectorDataFile, so "Refrigrant" resolves to
        /// "Boomerang.Model.SelectorData.Refrigrant.txt" in this assembly.
        /// </summary>
        public IEnumerable<Refrigrant> GetRefrigrants()
        {
            if (_refrigrants == null)
            {
                _refrigrants = new TextDataReader<Refrigrant>(GetSelectorDataFile("Refrigrant")).GetData();
            }
            return _refrigrants;
        }

        /// <summary>
        /// Parsed from the embedded "FreonAirEvaporator" text resource on first use; LoadMainData
        /// triggers this early.
        /// </summary>
        public IEnumerable<FreonAirEvaporator> GetFreonAirEvaporators()
        {
            if (_freonAirEvaporators == null)
            {
                _freonAirEvaporators = new TextDataReader<FreonAirEvaporator>(GetSelectorDataFile("FreonAirEvaporator")).GetData();
            }
            return _freonAirEvaporators;
        }

        /// <summary>
        /// Same lazy load from the embedded "FreonAirCondenser" text resource.
        /// </summary>
        public IEnumerable<FreonAirCondenser> GetFreonAirCondensers()
        {
            if (_freonAirCondensers == null)
            {
                _freonAirCondensers = new TextDataReader<FreonAirCondenser>(GetSelectorDataFile("FreonAirCondenser")).GetData();
            }
            return _freonAirCondensers;
        }

        public IEnumerable<MultiCircuitsEvaporatorsWorkingCondition> GetMultiCircuitsEvaporatorsWorkingConditions()
        {
            if (_multiCircuitsEvaporatorsWorkingConditions == null)
            {
                _multiCircuitsEvaporatorsWorkingConditions = getMultiCircuitsEvaporatorsWorkingConditions();
            }
            return _multiCircuitsEvaporatorsWorkingConditions;
        }

        public IEnumerable<MCEvpsCompressorCount> GetMCEvpsCompressorCounts()
        {
            if (_mcevpsCompressorCounts == null)
            {
                _mcevpsCompressorCounts = getMCEvpsCompressorCounts();
            }
            return _mcevpsCompressorCounts;
        }

        /// <summary>
        /// Loaded from the "StoredProductCategory" text resource; LoadMainData calls this before
        /// GetStoredProducts.
        /// </summary>
        public IEnumerable<StoredProductCategory> GetStoredProductCategories()
        {
            if (_storedProductCategories == null)
            {
                _storedProductCategories = new TextDataReader<StoredProductCategory>(GetSelectorDataFile("StoredProductCategory")).GetData();
            }
            return _storedProductCategories;
        }

        public IEnumerable<StoredProduct> GetStoredProducts()
        {
            if (_storedProducts == null)
            {
                _storedProducts = getStoredProducts();
            }
            return _storedProducts;
        }

        public IEnumerable<VentilationLossFactor> GetVentilationLossFactors()
        {
            if (_ventilationLossFactors == null)
            {
                _ventilationLossFactors = getVentilationLossFactors();
            }
            return _ventilationLossFactors;
        }

        public IEnumerable<IsolationMaterial> GetIsolationMaterials()
        {
            if (_isolationMaterials == null)
            {
                _isolationMaterials = getIsolationMaterials();
            }
            return _isolationMaterials;
        }

        /// <summary>
        /// Loaded from the embedded "City" text resource on first request.
        /// </summary>
        public IEnumerable<City> GetCities()
        {
            if (_cities == null)
            {
                _cities = new TextDataReader<City>(GetSelectorDataFile("City")).GetData();
            }
            return _cities;
        }

        public IEnumerable<Month> GetMonths()
        {
            if (_months == null)
            {
                _months = getMonths();
            }
            return _months;
        }

        public IEnumerable<CityMaximumTemp> GetCityMaximumTemps()
        {
            if (_cityMaximumTemps == null)
            {
                _cityMaximumTemps = getCityMaximumTemps();
            }
            return _cityMaximumTemps;
        }

        public IEnumerable<ColdRoomUsage> GetColdRoomUsages()
        {
            if (_coldRoomUsages == null)
            {
                _coldRoomUsages = getColdRoomUsages();
            }
            return _coldRoomUsages;
        }

        /// <summary>
        /// Private because only GetDeviceSchematics and LoadMainData need the raw map.
        /// </summary>
        private Dictionary<string, string> GetDeviceSchematicUris()
        {
            if (_deviceSchematicUris == null)
            {
                _deviceSchematicUris = getDeviceSchematicUris();
            }
            return _deviceSchematicUris;
        }

        public IEnumerable<Tuple<string, string>> GetDeviceSchematics(string deviceName)
        {
            List<Tuple<string, string>> schematics = new List<Tuple<string, string>>();
            // Matching is a substring test that ignores case, because WPF keeps resource keys in
            // lower case; a short device name also matches every longer key that contains it, and
            // an empty name matches every key. The result is a fresh list each call and may be
            // empty.
            foreach (string key in GetDeviceSchematicUris().Keys.Where(i => i.IndexOf(deviceName, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                // Stays null when the key has no "!" part, which callers receive as the second
                // tuple item.
                string packageType = null;
                string[] deviceAndPackageType = key.Split('!');
                // For a one-dimensional array GetLength(0) equals Length; only the segment right
                // after the first "!" is read, and any further "!" segments are ignored.
                if (deviceAndPackageType.GetLength(0) > 1)
                {
                    // Upper-casing lets "s" and "S" map alike, which matters because the keys come
                    // from lower-cased resource names.
                    switch (deviceAndPackageType[1].ToUpper())
                    {
                        case "S": packageType = "@short_base"; break;
                        case "L": packageType = "@long_base"; break;
                        default: packageType = deviceAndPackageType[1]; break;
                    }
                }
                // Reads the static field directly; it is already filled by the
                // GetDeviceSchematicUris call in the loop header.
                string schematic = _deviceSchematicUris[key];
                schematics.Add(new Tuple<string, string>(schematic, packageType));
            }
            return schematics;
        }

        /// <summary>
        /// Builds the device-name-to-URI map from resource names alone, without opening the images.
        /// A file whose name without extension is "ab&amp;cd" registers both "ab" and "cd" against
        /// its URI. Dictionary.Add throws ArgumentException if the same device name appears in two
        /// schematic files, or twice in one name, so that whole load fails.
        /// </summary>
        private Dictionary<string, string> getDeviceSchematicUris()
        {
            string[] schematicUris;
            Dictionary<string, string> uris = new Dictionary<string, string>();

            //加载资源中的文件信息
            var entryAssembly = Assembly.GetEntryAssembly();
            // WPF compiles XAML and resource files into a manifest resource named "<assembly
            // name>.g.resources"; if it is absent the stream is null and ResourceReader throws
            // ArgumentNullException.
            string ressource = entryAssembly.GetName().Name + ".g.resources";
            using (var stream = entryAssembly.GetManifestResourceStream(ressource))
            using (var reader = new System.Resources.ResourceReader(stream))
            {
                // Each entry's key is the relative resource path; the prefix test lower-cases both
                // sides, and a "/" is prepended so the result can be used as an absolute pack path
                // within the application.
                schematicUris = reader.Cast<DictionaryEntry>()
                    .Select(entry => (string)entry.Key)
                    .Where(i => i.ToLower().StartsWith(DeviceSchematicPath.ToLower()))
                    .Select(i => string.Format("/{0}", i)).ToArray();
            }

            //解析
            foreach (var schematicUri in schematicUris)
            {
                // The folder and extension are dropped before splitting, so
                // "/model/deviceschematic/ab&cd.png" yields "ab" and "cd" as separate keys sharing
                // one URI.
                foreach (var device in Path.GetFileNameWithoutExtension(schematicUri).Split('&'))
                {
                    uris.Add(device, schematicUri);
                }
            }
            return uris;
        }

        #endregion

        #region 私有辅助方法

        /// <summary>
        /// Looks in the assembly that contains this class, unlike the schematics, which come from
        /// the entry assembly. GetManifestResourceStream returns null when no resource has the
        /// built name, and the stream is handed on to TextDataReader without being disposed here.
        /// </summary>
        private Stream GetSelectorDataFile(string fileName)
        {
            string resourceName = string.Format("Boomerang.Model.SelectorData.{0}.txt", fileName);
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        }

        #endregion

        #region 加载原始数据

        /// <summary>
        /// Row 1 is kilowatts with ratio 1; each other ratio is how much of that unit equals one
        /// kW, so a kW figure converts by multiplying, e.g. 10 kW × 859.845228 ≈ 8598.45 in unit 2.
        /// </summary>
        private IEnumerable<CapacityUnit> getCapcityUnits()
        {
            return new List<CapacityUnit>
            {
            new CapacityUnit(){CapacityUnitId=1,UnitName="@unit_kw",ConvertRatio=1},
            new CapacityUnit(){CapacityUnitId=2,UnitName="@unit_kcal_on_h",ConvertRatio=859.845228},
            new CapacityUnit(){CapacityUnitId=3,UnitName="@unit_btu_on_h",ConvertRatio=3412.116334},
            new CapacityUnit(){CapacityUnitId=4,UnitName="@unit_ton",ConvertRatio=0.284345}
            };
        }

        /// <summary>
        /// Rows 1 to 5 allow one to four evaporators and leave both compressor counts at 0, while
        /// row 6 allows one to three compressors and zero evaporators. Rows 1 and 3 carry identical
        /// temperature, DeltaT and fin-space values and differ only in their keys.
        /// </summary>
        private IEnumerable<EvaporatorUsage> getEvaporatorUsages()
        {
            return new List<EvaporatorUsage>()
            {
                new EvaporatorUsage(){EvaporatorUsageId=1,TitleKey="@fruit_storage",CommentKey="@fruit_storage_description",Temperature=-6,DeltaT=6,FinSpace=6.5f,MinimumCompressorCount=0,MaximumCompressorCount=0,MininumEvaporatorCount=1,MaximumEvaporatorCount=4},
                new EvaporatorUsage(){EvaporatorUsageId=2,TitleKey="@dairy_storage",CommentKey="@dairy_storage_description",Temperature=-8,DeltaT=8,FinSpace=4.5f,MinimumCompressorCount=0,MaximumCompressorCount=0,MininumEvaporatorCount=1,MaximumEvaporatorCount=4},
                new EvaporatorUsage(){EvaporatorUsageId=3,TitleKey="@chilling_room",CommentKey="@chilling_room_description",Temperature=-6,DeltaT=6,FinSpace=6.5f,MinimumCompressorCount=0,MaximumCompressorCount=0,MininumEvaporatorCount=1,MaximumEvaporatorCount=4},
                new EvaporatorUsage(){EvaporatorUsageId=4,TitleKey="@meet_storage",CommentKey="@meet_storage_description",Temperature=-25,DeltaT=7,FinSpace=6.5f,MinimumCompressorCount=0,MaximumCompressorCount=0,MininumEvaporatorCount=1,MaximumEvaporatorCount=4},
                new EvaporatorUsage(){EvaporatorUsageId=5,TitleKey="@ice_cream_storage",CommentKey="@ice_cream_storage_description",Temperature=-31,DeltaT=6,FinSpace=9f,MinimumCompressorCount=0,MaximumCompressorCount=0,MininumEvaporatorCount=1,MaximumEvaporatorCount=4},
                new EvaporatorUsage(){EvaporatorUsageId=6,TitleKey="@blast_freezer",CommentKey="@blast_freezer_description",Temperature=-45,DeltaT=5,FinSpace=12f,MinimumCompressorCount=1,MaximumCompressorCount=3,MininumEvaporatorCount=0,MaximumEvaporatorCount=0}
            };
        }

        /// <summary>
        /// Only ids and title keys are set; every other property keeps its default value.
        /// </summary>
        private IEnumerable<CondenserUsage> getCondenserUsages()
        {
            return new List<CondenserUsage>
            {
                new CondenserUsage(){CondenserUsageId=1,TitleKey="@below_zero_cold_room"},
                new CondenserUsage(){CondenserUsageId=2,TitleKey="@over_zero_cold_room"},
                new CondenserUsage(){CondenserUsageId=3,TitleKey="@chilling_room"},
                new CondenserUsage(){CondenserUsageId=4,TitleKey="@blast_freezer"},
                new CondenserUsage(){CondenserUsageId=5,TitleKey="@air_conditioning"}
            };
        }

        /// <summary>
        /// Three rows, again with only an id and a title key.
        /// </summary>
        private IEnumerable<WeatherCondition> getWeatherConditions()
        {
            return new List<WeatherCondition> 
            {
                new WeatherCondition(){WeatherConditionId=1,TitleKey="@cold_regions"},
                new WeatherCondition(){WeatherConditionId=2,TitleKey="@temperate_regions"},
                new WeatherCondition(){WeatherConditionId=3,TitleKey="@tropical_regions"}
            };
        }

        /// <summary>
        /// The same four Space values, 4.5, 6.5, 9 and 12, are the only FinSpace values used by the
        /// evaporator usages above, so the usage with 12f lines up with FinSpaceId 4.
        /// </summary>
        private IEnumerable<FinSpace> getFinSpaces()
        {
            return new List<FinSpace> 
            {
                new FinSpace(){FinSpaceId=1,Space=4.5f,TitleKey="@fin_space_a_series"},
                new FinSpace(){FinSpaceId=2,Space=6.5f,TitleKey="@fin_space_e_series"},
                new FinSpace(){FinSpaceId=3,Space=9,TitleKey="@fin_space_f_series"},
                new FinSpace(){FinSpaceId=4,Space=12,TitleKey="@fin_space_t_series"}
            };
        }

        /// <summary>
        /// An empty list, not null, so the getter caches it and every caller gets an empty sequence
        /// rather than triggering a reload.
        /// </summary>
        private IEnumerable<RefrigrantEvaporatorUsage> getRefrigrantEvaporatorUsages()
        {
            return new List<RefrigrantEvaporatorUsage>();
        }

        /// <summary>
        /// Same as above: an empty list that is cached and returned on every call.
        /// </summary>
        private IEnumerable<RefrigrantCondenserUsage> getRefrigrantCondenserUsages()
        {
            return new List<RefrigrantCondenserUsage>();
        }

        /// <summary>
        /// A single type with id 1, which getCompressorModels looks up by that id.
        /// </summary>
        private IEnumerable<CompressorType> getCompressorTypes()
        {
            return new List<CompressorType>
            {
                new CompressorType(){CompressorTypeId=1,Name="@bitzer"}
            };
        }

        /// <summary>
        /// Goes through GetCompressorTypes so every model points to the one cached CompressorType
        /// instance rather than a fresh copy; FirstOrDefault would give null only if no type had id
        /// 1. The 36 models get ids 1 to 36 in the order they are added.
        /// </summary>
        private IEnumerable<CompressorModel> getCompressorModels()
        {
            List<CompressorModel> list = new List<CompressorModel>();
            var compressorType = GetCompressorTypes().Where(i => i.CompressorTypeId == 1).FirstOrDefault();
            list.Add(new CompressorModel() { CompressorModelID = 1, Model = "2GES-2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 2, Model = "2FES-3", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 3, Model = "2DES-2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 4, Model = "2DES-3", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 5, Model = "2CES-3", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 6, Model = "4FES-3", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 7, Model = "2CES-4", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 8, Model = "4EES-4", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 9, Model = "4FES-5", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 10, Model = "4DES-5", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 11, Model = "4EES-6", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 12, Model = "4DES-7", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 13, Model = "4CES-6", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 14, Model = "4VE-7", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 15, Model = "4VE-10", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 16, Model = "4PE-12", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 17, Model = "4TE-12", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 18, Model = "4PE-15", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 19, Model = "4NE-20", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 20, Model = "4HE-18", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 21, Model = "4GE-23", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 22, Model = "4JE-22", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 23, Model = "6JE-25", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 24, Model = "4HE-25", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 25, Model = "6HE-28", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 26, Model = "4GE-30", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 27, Model = "6GE-34", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 28, Model = "6HE-35", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 29, Model = "6GE-40", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 30, Model = "6FE-44", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 31, Model = "6FE-50", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 32, Model = "S4G-12.2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 33, Model = "S6J-16.2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 34, Model = "S6H-20.2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 35, Model = "S6G-25.2", CompressorType = compressorType });
            list.Add(new CompressorModel() { CompressorModelID = 36, Model = "S6F-30.2", CompressorType = compressorType });
            // A new list is returned here, but the public getter calls this only once and then
            // hands out the cached instance.
            return list;
        }
        #endregion
    }
}
