namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents the cold room usage.
    /// </summary>
    public class ColdRoomUsage
    {
        /// <summary>
        /// Get or set the unique id of ColdRoomUsage.
        /// </summary>
        public int ColdRoomUsageId { get; set; }

        /// <summary>
        /// Get or set the resource key of the title.
        /// </summary>
        public string TitleKey { get; set; }

        /// <summary>
        /// Get or set the resource key of the comment.
        /// </summary>
        public string CommentKey { get; set; }

        /// <summary>
        /// Get or set the temp of room in celsius.
        /// </summary>
        public double RoomTemp { get; set; }

        /// <summary>
        /// Get or set the stored product.
        /// </summary>
        public StoredProduct StoredProduct { get; set; }

        /// <summary>
        /// Get or set the storage quantity ratio.
        /// </summary>
        public double StorageQuantityRatio { get; set; }

        /// <summary>
        /// Get or set the entering temp in celsius.
        /// </summary>
        public double EnteringTemp { get; set; }

        /// <summary>
        /// Gets or sets the cool down time in hour.
        /// </summary>
        public double CoolDownTime { get; set; }

        /// <summary>
        /// Gets or sets final temp in celsius.
        /// </summary>
        public double FinalTemp { get; set; }
    }
}
