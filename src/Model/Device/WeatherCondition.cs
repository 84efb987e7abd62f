/*
 * Weather condition entity holding only an id and a title key.
 */
namespace Boomerang.Model.Device
{
    public class WeatherCondition
    {
        public int WeatherConditionId { get; set; }
        public string TitleKey { get; set; }
    }
}
