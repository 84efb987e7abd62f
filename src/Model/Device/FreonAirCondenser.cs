namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents description data for freon air condenser.
    /// </summary>
    public class FreonAirCondenser : CapacityDevice
    {
        /// <summary>
        /// Gets or sets the surface.
        /// </summary>
        public float? Surface { get; set; }

        /// <summary>
        /// Gets or sets the cicuit vol.
        /// </summary>
        public float? CicuitVol { get; set; }

        /// <summary>
        /// Gets or sets the no. of fans.
        /// </summary>
        public float? NoOfFans { get; set; }

        /// <summary>
        /// Gets or sets the fan diameter.
        /// </summary>
        public float? FanDiameter { get; set; }

        /// <summary>
        /// Gets or sets the air flow.
        /// </summary>
        public float? AirFlow { get; set; }

        /// <summary>
        /// Gets or sets the fin space.
        /// </summary>
        public float? FinSpace { get; set; }

        /// <summary>
        /// Gets or sets the inlet.
        /// </summary>
        public string Inlet { get; set; }

        /// <summary>
        /// Gets or sets the outlet.
        /// </summary>
        public string Outlet { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        public float? Weight { get; set; }

        /// <summary>
        /// Gets or sets the fan speed.
        /// </summary>
        public float? FanSpeed { get; set; }

        /// <summary>
        /// Gets or sets the fan IP.
        /// </summary>
        public float? FanIp { get; set; }

        /// <summary>
        /// Gets or sets the fan voltage.
        /// </summary>
        public float? FanVoltage { get; set; }

        /// <summary>
        /// Gets or sets the fan frequency.
        /// </summary>
        public float? FanFrequency { get; set; }

        /// <summary>
        /// Gets or sets the fan current.
        /// </summary>
        public float? FanCurrent { get; set; }

        /// <summary>
        /// Gets or sets the fan power.
        /// </summary>
        public float? FanPower { get; set; }

        /// <summary>
        /// Gets or sets the connections liquid reciever inlet.
        /// </summary>
        public string ConnectionsLiquidRecieverInlet { get; set; }

        /// <summary>
        /// Gets or sets the connections liquid reciever outlet.
        /// </summary>
        public string ConnectionsLiquidRecieverOutlet { get; set; }
    }
}
