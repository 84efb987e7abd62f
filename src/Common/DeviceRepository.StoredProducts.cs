/*
 * Turns the rows of the "StoredProduct" selector data file into StoredProduct objects, converting
 * text values with the invariant culture. Each row's category id is resolved against the list
 * returned by GetStoredProductCategories, so category data must load correctly before any product
 * can be built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using Boomerang.Model.Device;
using Boomerang.Model.Utility;

namespace Boomerang.Common
{
    public partial class DeviceRepository
    {
        #region 商品保管庫データ






        /// <summary>
        /// Builds and returns the complete list at once. A single bad row throws and no products
        /// are returned.
        /// </summary>
        private IEnumerable<StoredProduct> getStoredProducts()
        {
            List<StoredProduct> storedProducts = new List<StoredProduct>();

            // Rows are dynamic, so a misspelled or absent column name fails only at run time, when
            // it is accessed.
            foreach (dynamic storedProduct in new TextDataReader<dynamic>(GetSelectorDataFile("StoredProduct")).GetRawData())
            {
                StoredProduct newStoredProduct = new StoredProduct();

                // The id is required. A null value cannot be converted to int, so the row fails
                // instead of getting 0.
                newStoredProduct.StoredProductId = Convert.ChangeType(storedProduct.StoredProductId, typeof(int), CultureInfo.InvariantCulture);


                // Optional columns are copied only when present. Otherwise the property keeps its
                // default value. Numbers are parsed with the invariant culture, so "1.5" reads as
                // 1.5 on every machine locale.
                if (storedProduct.TitleKey != null)
                {
                    newStoredProduct.TitleKey = Convert.ToString(storedProduct.TitleKey, CultureInfo.InvariantCulture);
                }
                if (storedProduct.StorageTemperature != null)
                {
                    newStoredProduct.StorageTemperature = Convert.ToDouble(storedProduct.StorageTemperature, CultureInfo.InvariantCulture);
                }
                if (storedProduct.TemperatureSolidification != null)
                {
                    newStoredProduct.TemperatureSolidification = Convert.ToDouble(storedProduct.TemperatureSolidification, CultureInfo.InvariantCulture);
                }
                if (storedProduct.HeatCapacityBeforeSolidification != null)
                {
                    newStoredProduct.HeatCapacityBeforeSolidification = Convert.ToDouble(storedProduct.HeatCapacityBeforeSolidification, CultureInfo.InvariantCulture);
                }
                if (storedProduct.HeatCapacityAfterSolidification != null)
                {
                    newStoredProduct.HeatCapacityAfterSolidification = Convert.ToDouble(storedProduct.HeatCapacityAfterSolidification, CultureInfo.InvariantCulture);
                }
                if (storedProduct.SolidificationHeat != null)
                {
                    newStoredProduct.SolidificationHeat = Convert.ToDouble(storedProduct.SolidificationHeat, CultureInfo.InvariantCulture);
                }
                if (storedProduct.RespirationHeat != null)
                {
                    newStoredProduct.RespirationHeat = Convert.ToDouble(storedProduct.RespirationHeat, CultureInfo.InvariantCulture);
                }
                if (storedProduct.StorageQuantity != null)
                {
                    newStoredProduct.StorageQuantity = Convert.ToDouble(storedProduct.StorageQuantity, CultureInfo.InvariantCulture);
                }


                int storedProductCategoryId = Convert.ChangeType(storedProduct.StoredProductCategoryId, typeof(int), CultureInfo.InvariantCulture);
                // First throws InvalidOperationException when no category has this id. The
                // category list is fetched again for each row.
                newStoredProduct.StoredProductCategory = GetStoredProductCategories().First(i => i.StoredProductCategoryId == storedProductCategoryId);

                storedProducts.Add(newStoredProduct);
            }
            return storedProducts;
        }

        #endregion

    }
}
