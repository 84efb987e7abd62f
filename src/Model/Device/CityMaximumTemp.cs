namespace Boomerang.Model.Device
{
    /// <summary>
    ///  This class contains the information about the maximum temperature of each season for a city in this area.
    /// </summary>
    public class CityMaximumTemp
    {
        /// <summary>
        ///  Get or set the unique id of city maximum temp.
        /// </summary> 
        public int CityMaximumTempId { get; set; }

        /// <summary>
        /// Get or set the city.
        /// </summary>
        public City City { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the first month of Spring.
        /// </summary>
        public int SpringFirstMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the second month of Spring.
        /// </summary>
        public int SpringSecondMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the third month of Spring.
        /// </summary>
        public int SpringThirdMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the first month of Summer.
        /// </summary>
        public int SummerFirstMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the second month of Summer.
        /// </summary>
        public int SummerSecondMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the third month of Summer.
        /// </summary>
        public int SummerThirdMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the first month of Autumn.
        /// </summary>
        public int AutumnFirstMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the second month of Autumn.
        /// </summary>
        public int AutumnSecondMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the third month of Autumn.
        /// </summary>
        public int AutumnThirdMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the first month of Winter.
        /// </summary>
        public int WinterFirstMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the second month of Winter.
        /// </summary>
        public int WinterSecondMonthMaximumTemp { get; set; }

        /// <summary>
        ///  Get or set the maximum temp of the third month of Winter.
        /// </summary>
        public int WinterThirdMonthMaximumTemp { get; set; }
    }
}
