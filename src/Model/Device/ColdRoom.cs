namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents own a cold room.
    /// </summary>
    public class ColdRoom
    {
        #region Refrigerated

        /// <summary>
        /// Get or set room temp in celsius.
        /// </summary>
        public double RoomTemp { get; set; }

        /// <summary>
        /// Get or set outside site temp in celsius.
        /// </summary>
        public double OutsideTemp { get; set; }

        /// <summary>
        /// Get or set ventilation loss factor.
        /// </summary>
        public VentilationLossFactor VentilationLossFactor { get; set; }

        /// <summary>
        /// Get or set daily running time of the installation.
        /// </summary>
        public double RunningTimeInstallation { get; set; }

        /// <summary>
        /// Get or set increasing length in meters.
        /// </summary>
        public double Length { get; set; }

        /// <summary>
        /// Get or set increasing width in meters. 
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Get or set increasing height in meters.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Get or set isolation material of walls and overhead.
        /// </summary>
        public IsolationMaterial IsolationMaterial { get; set; }

        /// <summary>
        /// Get or set thickness of isolation of walls and overhead in millimeters.
        /// </summary>
        public int IsolationThickness { get; set; }

        /// <summary>
        /// Get or set isolation material in floor.
        /// </summary>
        public bool HasFloorIsolation { get; set; }

        /// <summary>
        /// Get or set isolation material of floor.
        /// </summary>
        public IsolationMaterial FloorIsolationMaterial { get; set; }

        /// <summary>
        /// Get or set the thickness of floor isolation in millimeters.
        /// </summary>
        public int FloorIsolationThickness { get; set; }

        #endregion

        #region Other heat losses

        /// <summary>
        /// Get or set the power of fans.
        /// </summary>
        public double FansPower { get; set; }

        /// <summary>
        /// Get or set working time of fans.
        /// </summary>
        public int FansPowerWorkingTime { get; set; }

        /// <summary>
        /// Get or set the illumination of fans.
        /// </summary>
        public double Illumination { get; set; }

        /// <summary>
        /// Get or set working time of illumination.
        /// </summary>
        public int IlluminationWorkingTime { get; set; }

        /// <summary>
        /// Get or set the person numbers.
        /// </summary>
        public int Persons { get; set; }

        /// <summary>
        /// Get or set the working time of persons.
        /// </summary>
        public int PersonsWorkingTime { get; set; }

        /// <summary>
        /// Get or set the heat gain contributed by forklifts and others items.
        /// </summary>
        public double ForkliftsAndOthers { get; set; }

        /// <summary>
        /// Get or set the working time of forklifts and others items.
        /// </summary>
        public int ForkliftsAndOthersWorkingTime { get; set; }

        #endregion

        #region Heat losses used for defrosting

        /// <summary>
        /// Get or set a value indicating whether to has electric defrosting heaters.
        /// </summary>
        public bool HasElectricDefrost { get; set; }

        /// <summary>
        /// Get or set the power of heaters.
        /// </summary>
        public double HeatersPower { get; set; }

        /// <summary>
        /// Get or set the number of defrostings per day.
        /// </summary>
        public int DefrostPerDay { get; set; }

        /// <summary>
        /// Get or set the time(minute) per defrosting.
        /// </summary>
        public int DefrostTime { get; set; }

        #endregion

        #region Cool down the stocked products

        /// <summary>
        /// Get or set the stored product.
        /// </summary>
        public StoredProduct StoredProduct { get; set; }
        
        /// <summary>
        /// Get or set the storage quantity.
        /// </summary>
        public double StorageQuantity { get; set; }

        /// <summary>
        /// Get or set the stock shift.
        /// </summary>
        public double StockShift { get; set; }

        /// <summary>
        /// Get or set the entering the temperature in celsius of the stock shift.
        /// </summary>
        public double EnteringTemp { get; set; }

        /// <summary>
        /// Get or set the cool down and congelation time in hourt.
        /// </summary>
        public double CoolDownAndCongelationTime { get; set; }

        /// <summary>
        /// Get or set the final temp in celsius after the stock shift.
        /// </summary>
        public double FinalTemp { get; set; }

        #endregion
    }
}
