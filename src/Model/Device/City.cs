namespace Boomerang.Model.Device
{
    /// <summary>
    ///  This class contains the information about the area.
    /// </summary>
    public class City
    {
        /// <summary>
        ///  Get or set the unique id of city.
        /// </summary> 
        public int CityId { get; set; }

        /// <summary>
        ///  Get or set the resource key of city title.
        /// </summary>
        public string TitleKey { get; set; }
    }
}
