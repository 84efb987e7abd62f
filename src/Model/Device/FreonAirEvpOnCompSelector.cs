namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a selector to select evaporator by CompTool.
    /// </summary>
    public class FreonAirEvpOnCompSelector : WrapperSelector
    {
        private FreonAirEvpOnCalcSelector _innerSelector;

        private Refrigrant _refrigrant;

        private EvaporatorUsage _usage;

        private double _qr;

        /// <summary>
        /// Initializes a new instance of the FreonAirEvpOnCompSelector class.
        /// </summary>
        /// <param name="selectorType">Specified evaporator selector type.</param>
        public FreonAirEvpOnCompSelector(EvaporatorSelectorType selectorType)
        {
            this.SelectorType = selectorType;
            // The inner selector is created first because the property setters below forward their
            // values into it.
            this._innerSelector = new FreonAirEvpOnCalcSelector(selectorType);
        }

        /// <summary>
        /// Initializes a new instance of the FreonAirEvpOnCompSelector class.
        /// </summary>
        /// <param name="refrigrant">Specified refrigrant.</param>
        /// <param name="usage">Specified value of UsageId.</param>
        /// <param name="qr">Specified evaporation heat.</param>
        /// <param name="selectorType">Specified evaporator selector type.</param>
        public FreonAirEvpOnCompSelector(EvaporatorSelectorType selectorType, Refrigrant refrigrant, EvaporatorUsage usage, double qr)
            : this(selectorType)
        {
            this.Refrigrant = refrigrant;
            this.Usage = usage;
            this.Qr = qr;
        }

        /// <summary>
        /// Gets the evaporator selector type.
        /// </summary>
        public EvaporatorSelectorType SelectorType { get; private set; }

        /// <summary>
        /// Gets or sets the refrigerant.
        /// </summary>
        public Refrigrant Refrigrant
        {
            get { return this._refrigrant; }
            set
            {
                this._refrigrant = value;
                this._innerSelector.Refrigrant = value;
            }
        }

        /// <summary>
        /// Gets or sets the evaporator usage.
        /// </summary>
        public EvaporatorUsage Usage
        {
            get
            {
                return this._usage;
            }

            set
            {
                this._usage = value;
                // Setting a null usage throws here. DeltaT is truncated to an integer to match the
                // switch cases of the inner selector.
                this._innerSelector.Te = value.Temperature;
                this._innerSelector.DeltaT = (int)value.DeltaT;
                if (this.SelectorType == EvaporatorSelectorType.ArtecEvaporator)
                {
                    // Brinotro evaporators are always filtered to a 6.5 fin space, ignoring the
                    // usage value.
                    this._innerSelector.FinSpace = 6.5f;
                }
                else
                {
                    this._innerSelector.FinSpace = value.FinSpace;
                }
                
                // Usage id 4 widens the accepted range to 1.65 and raises the minimum to 1 for
                // Brinotro or 1.1 otherwise; other usages reset it to 0.95 to 1.4.
                if (value.EvaporatorUsageId == 4)
                {
                    var min = this.SelectorType == EvaporatorSelectorType.ArtecEvaporator ? 1f : 1.1f;
                    _innerSelector.SetValidRatioRange(min, 1.65f);
                }
                else
                {
                    _innerSelector.SetDefaultValidRatioRange();
                }
            }
        }

        /// <summary>
        /// Gets or sets the required evaporation heat.
        /// </summary>
        public double Qr 
        {
            get
            {
                return this._qr;
            } 

            set
            {
                this._qr = value;
                this._innerSelector.Qr = value;
            }
        }

        protected override IDeviceSelector InnerSelector
        {
            get { return this._innerSelector; }
        }
    }
}
