/*
 * Month entity with a title key and its order in the Persian and Gregorian calendars.
 */
namespace Boomerang.Model.Device
{
    public class Month
    {
        public int MonthId { get; set; }
        public string TitleKey { get; set; }
        public int PersianCalendarOrder { get; set; }
        public int GregorianCalendarOrder { get; set; }
    }
}
