using System;
using System.Linq;

namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a selector to select evaporator by calculation.
    /// </summary>
    public class FreonAirEvpOnCalcSelector : CapacityBaseSelector
    {
        private double _fc;

        private double _fr;

        private float _qn;

        /// <summary>
        /// Initializes a new instance of the FreonAirEvpOnCalcSelector class.
        /// </summary>
        /// <param name="selectorType">Specified selector type.</param>
        public FreonAirEvpOnCalcSelector(EvaporatorSelectorType selectorType)
        {
            this.SelectorType = selectorType;
        }

        /// <summary>
        ///  Initializes a new instance of the FreonAirEvpOnCalcSelector class.
        /// </summary>
        /// <param name="selectorType">Specified selector type.</param>
        /// <param name="refrigrant">Specified refrigrant.</param>
        /// <param name="qr">Specified evaporation heat.</param>
        /// <param name="te">Specified evaporation temp.</param>
        /// <param name="deltaT">Specified cold room temperature(℃) minus te.</param>
        public FreonAirEvpOnCalcSelector(EvaporatorSelectorType selectorType, Refrigrant refrigrant, double qr, float te, int deltaT)
            : this(selectorType)
        {
            this.Refrigrant = refrigrant;
            this.Qr = qr;
            this.Te = te;
            this.DeltaT = deltaT;
        }

        /// <summary>
        /// Gets the selector type.
        /// </summary>
        public EvaporatorSelectorType SelectorType { get; private set; }

        /// <summary>
        /// Gets or sets the refrigrant.
        /// </summary>
        public Refrigrant Refrigrant { get; set; }  

        /// <summary>
        /// Gets or sets the required evaporation heat.
        /// </summary>
        public double Qr { get; set; }

        /// <summary>
        /// Gets or sets the required temperature.
        /// </summary>
        public float Te { get; set; }

        /// <summary>
        /// Gets or sets the required T differential.
        /// </summary>
        public int DeltaT { get; set; }
        
        public float? FinSpace { get; set; }

        public byte? FanDiamiter { get; set; }

        protected override float CalculateCapacity()
        {
            return CalculateQn();
        }

        /// <summary>
        /// Capacity filtering happens first in the base; fin space and fan diameter filters are
        /// skipped when null.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IDeviceResultInfo> SelectDevice()
        {
            return
                base.SelectDevice().Where(
                        i =>
                        {
                            if (this.FinSpace != null)
                            {
                                // If the device is not a FreonAirEvaporator the cast gives null
                                // and this throws.
                                return (i.Device as FreonAirEvaporator).FinSpace == this.FinSpace;
                            }

                            return true;
                        })
                    .Where(
                        i =>
                            {
                                if (this.FanDiamiter != null)
                                {
                                    return (i.Device as FreonAirEvaporator).FanDiameter == this.FanDiamiter;
                                }

                                return true;
                            });
        }

        private float CalculateQn()
        {
            // Brinotro evaporators use their own correction curves.
            if (this.SelectorType == EvaporatorSelectorType.ArtecEvaporator)
            {
                this._fc = this.CaluclateBrinotroTypeFc(this.DeltaT, this.Te);
            }
            else
            {
                this._fc = this.CaluclateFc(this.DeltaT, this.Te);
            }
            
            this._fr = Calculator.CalculateEvaporatorFr(this.Refrigrant, this.Te);
            // A zero fc, for example from an unmatched deltaT, makes this infinite, so nothing is
            // selected.
            this._qn = (float)(this.Qr / this._fc / this._fr);

            return this._qn;
        }

        private double CaluclateFc(int deltaT, float te)
        {
            var fc = 0.0;
                
            // Only deltaT 5 to 10 is handled; any other value leaves fc at 0. Difference 9 has no
            // curve of its own and lies midway between 8 and 10, as the Brinotro curves do.
            switch (deltaT)
            {
                case 5:
                     fc = 0.7109825 + 0.02437231 * te + 0.001258625 * Math.Pow(te, 2) + 3.948019e-5 * Math.Pow(te, 3) + 6.536131e-7 * Math.Pow(te, 4) + 4.307692e-9 * Math.Pow(te, 5);
                    break;
                case 6:
                     fc = 0.8709434 + 0.03498631 * te + 0.002442587 * Math.Pow(te, 2) + 9.775781e-5 * Math.Pow(te, 3) + 1.914033e-6 * Math.Pow(te, 4) + 1.421538e-8 * Math.Pow(te, 5);
                    break;
                case 7:
                    fc = 1.050832 + 0.03611483 * te + 0.00191451 * Math.Pow(te, 2) + 5.95303e-5 * Math.Pow(te, 3) + 9.655012e-7 * Math.Pow(te, 4) + 6.25641e-9 * Math.Pow(te, 5);
                    break;
                case 8:
                    fc = 1.245332 + 0.0481014 * te + 0.003071678 * Math.Pow(te, 2) + 0.0001145338 * Math.Pow(te, 3) + 2.13986e-6 * Math.Pow(te, 4) + 1.538462e-8 * Math.Pow(te, 5);
                    break;
                case 9:
                    fc = (this.CaluclateFc(8, te) + this.CaluclateFc(10, te)) / 2;
                    break;
                case 10:
                    fc = 1.604168 + 0.06317434 * te + 0.00436317 * Math.Pow(te, 2) + 0.0001764953 * Math.Pow(te, 3) + 3.57296e-6 * Math.Pow(te, 4) + 2.758974e-8 * Math.Pow(te, 5);
                    break;
            }
        
            return Math.Round(fc, 2);
        }

        private double CaluclateBrinotroTypeFc(int deltaT, float te)
        {
            var fc = 0.0;

            // Only deltaT 6 to 10 is handled here; 5 or anything else leaves fc at 0.
            switch (deltaT)
            {
                case 6:
                    fc = 0.6768857 + 0.004718262 * te + 0.0001694132 * Math.Pow(te, 2) - 3.863693e-6 * Math.Pow(te, 3) - 4.262931e-7 * Math.Pow(te, 4) - 6.43516e-9 * Math.Pow(te, 5);
                    break;
                case 7:
                    fc = 0.8890681 + 0.0108582 * te - 0.0001879853 * Math.Pow(te, 2) - 6.270305e-5 * Math.Pow(te, 3) - 2.760419e-6 * Math.Pow(te, 4) - 3.617328e-8 * Math.Pow(te, 5);
                    break;
                case 8:
                    fc = 1.102699 + 0.0133409 * te - 0.0002916939 * Math.Pow(te, 2) - 4.855246e-5 * Math.Pow(te, 3) - 1.649086e-6 * Math.Pow(te, 4) - 1.855038e-8 * Math.Pow(te, 5);
                    break;
                case 9:
                    fc = 1.318515 + 0.01776367 * te - 0.0002152039 * Math.Pow(te, 2) - 3.408104e-5 * Math.Pow(te, 3) - 8.330782e-7 * Math.Pow(te, 4) - 6.496322e-9 * Math.Pow(te, 5);
                    break;
                case 10:
                     fc = 1.5234 + 0.02063941 * te - 0.0001618528 * Math.Pow(te, 2) - 1.324881e-5 * Math.Pow(te, 3) + 2.474708e-7 * Math.Pow(te, 4) + 8.347815e-9 * Math.Pow(te, 5);
                    break;
            }
        
            return Math.Round(fc, 2);
        }
    }
}
