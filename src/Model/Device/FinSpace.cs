namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a property class of FinSpace to express the fin space size and its equivalent title which contain size unit.
    /// </summary>
    public class FinSpace
    {
        /// <summary>
        /// Gets or sets the ID of FinSpace Object.
        /// </summary>
        public int FinSpaceId { get; set; }

        /// <summary>
        /// Gets or sets the fin space size float value.
        /// </summary>
        public float Space { get; set; }

        /// <summary>
        /// Gets or sets the fin space size string value with unit.
        /// </summary>
        public string TitleKey { get; set; }
    }
}
