/*
 * Result sheet offering one or more schematics for its device, each a pair of strings. Choosing a
 * schematic copies the pair's second item into the sheet's Distinguishing properties under
 * BASE_TYPE, and any change to Schematics recomputes whether there is more than one to choose
 * from.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Boomerang.ViewModel
{
    public class SchematicResultSheetViewModel : ResultSheetBaseViewModel
    {
        private const string BaseTypeDistinguishingProperty = "BASE_TYPE";
        /// <summary>
        /// The field is static, so the fit-to-page choice starts true and is shared by every
        /// schematic sheet; only the instance whose setter is used raises PropertyChanged.
        /// </summary>
        private static bool _fitSchematicToPage = true;
        private Tuple<string, string> _selectedSchematic;
        private bool _hasMultiSchematics;

        public SchematicResultSheetViewModel(int tabId, 
            string header, IDevice device)
            :base(tabId, header, device)
        {
            this.Schematics = new ObservableCollection<Tuple<string, string>>();
            this.Schematics.CollectionChanged += new NotifyCollectionChangedEventHandler(Schematics_CollectionChanged);
            this.Distinguishing = new DeviceDistinguishing(device);
            // BASE_TYPE holds null until a schematic is selected.
            this.Distinguishing.Properties.Add(BaseTypeDistinguishingProperty, null);
        }

        public ObservableCollection<Tuple<string, string>> Schematics { get; private set; }

        public Tuple<string, string> SelectedSchematic
        {
            get
            {
                return _selectedSchematic;
            }
            set
            {
                _selectedSchematic = value;
                // Clearing the selection with null also resets BASE_TYPE to null.
                this.Distinguishing.Properties[BaseTypeDistinguishingProperty] = value != null ? value.Item2 : null;
                this.OnPropertyChanged("SelectedSchematic");
            }
        }

        public bool HasMultiSchematics
        {
            get
            {
                return this._hasMultiSchematics;
            }
            set
            {
                this._hasMultiSchematics = value;
                this.OnPropertyChanged("HasMultiSchematics");
            }
        }

        public bool FitSchematicToPage
        {
            get
            { return _fitSchematicToPage; }
            set
            {
                _fitSchematicToPage = value;
                this.OnPropertyChanged("FitSchematicToPage");
            }
        }

        private void Schematics_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Example: adding a second schematic makes this true, and removing one of two makes it
            // false again.
            this.HasMultiSchematics = this.Schematics.Count > 1;
        }
    }
}
