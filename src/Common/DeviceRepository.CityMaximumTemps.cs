/*
 * Loads the per-city monthly maximum temperature table from a text data file: each raw row's
 * fields are converted to integers, placed into a CityMaximumTemp with three months per season,
 * and linked to its City object by id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Boomerang.Model.Device;
using Boomerang.Model.Utility;

namespace Boomerang.Common
{
    public partial class DeviceRepository
    {
        /// <summary>
        /// Builds a new list on every call, with one item per data row and in file order; no
        /// results are cached here.
        /// </summary>
        private IEnumerable<CityMaximumTemp> getCityMaximumTemps()
        {
            var returnItems = new List<CityMaximumTemp>();

            var reader = new TextDataReader<dynamic>(GetSelectorDataFile("CityMaximumTemp"));
            // Rows are dynamic, so a missing column is only detected at runtime, when its member
            // is read.
            foreach (dynamic i in reader.GetRawData())
            {
                // Convert.ChangeType returns object, but its dynamic argument makes each
                // assignment bind at runtime and unbox into the int properties; the invariant
                // culture keeps parsing of text like "-3" independent of the machine's locale, and
                // text that is not a number throws.
                var cityMaximumTemp = new CityMaximumTemp
                {
                    CityMaximumTempId = Convert.ChangeType(i.CityMaximumTempId, typeof(int), CultureInfo.InvariantCulture),
                    SpringFirstMonthMaximumTemp = Convert.ChangeType(i.SpringFirstMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    SpringSecondMonthMaximumTemp = Convert.ChangeType(i.SpringSecondMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    SpringThirdMonthMaximumTemp = Convert.ChangeType(i.SpringThirdMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    SummerFirstMonthMaximumTemp = Convert.ChangeType(i.SummerFirstMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    SummerSecondMonthMaximumTemp = Convert.ChangeType(i.SummerSecondMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    SummerThirdMonthMaximumTemp = Convert.ChangeType(i.SummerThirdMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    AutumnFirstMonthMaximumTemp = Convert.ChangeType(i.AutumnFirstMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    AutumnSecondMonthMaximumTemp = Convert.ChangeType(i.AutumnSecondMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    AutumnThirdMonthMaximumTemp = Convert.ChangeType(i.AutumnThirdMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    WinterFirstMonthMaximumTemp = Convert.ChangeType(i.WinterFirstMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    WinterSecondMonthMaximumTemp = Convert.ChangeType(i.WinterSecondMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture),
                    WinterThirdMonthMaximumTemp = Convert.ChangeType(i.WinterThirdMonthMaximumTemp, typeof(int), CultureInfo.InvariantCulture)
                };
                int cityId = Convert.ChangeType(i.CityId, typeof(int), CultureInfo.InvariantCulture);
                // GetCities() is called again for each row; First throws if no city has this id,
                // so one unmatched row stops the whole load.
                cityMaximumTemp.City = GetCities().First(city => city.CityId == cityId);
                returnItems.Add(cityMaximumTemp);
            }

            return returnItems;
        }

    }
}
