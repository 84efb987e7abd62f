/*
 * Stored product entity with a category and a title key. All thermal and quantity values are
 * nullable, so an unknown value stays null instead of becoming zero.
 */
using System;

namespace Boomerang.Model.Device
{
    public class StoredProduct
    {
        public int StoredProductId { get; set; }
        public StoredProductCategory StoredProductCategory { get; set; }
        public String TitleKey { get; set; }
        public Nullable<double> StorageTemperature { get; set; }
        public Nullable<double> TemperatureSolidification { get; set; }
        public Nullable<double> HeatCapacityBeforeSolidification { get; set; }
        public Nullable<double> HeatCapacityAfterSolidification { get; set; }
        public Nullable<double> SolidificationHeat { get; set; }
        public Nullable<double> RespirationHeat { get; set; }
        public Nullable<double> StorageQuantity { get; set; }
    }
}
