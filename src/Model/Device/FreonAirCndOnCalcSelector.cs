using System;

namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a selector to select FreonAirCondenser by calculation.
    /// </summary>
    public class FreonAirCndOnCalcSelector : CapacityBaseSelector
    {
        private bool _calculationOnBasicInput;

        private Refrigrant _refrigrant;

        private float _deltaT;
         
        private float _ta;

        private int _amsl;

        private double _condenserCapacity;

        private double _ft;

        private double _fa;

        private double _fr;

        private float _pc;

        /// <summary>
        /// Initializes a new instance of the FreonAirCndOnCalcSelector class on basic input.
        /// </summary>
        /// <param name="refrigrant">The refrigerant.</param>
        /// <param name="condenserCapacity">The condenser Capacity.</param>
        /// <param name="deltaT">The delta T.</param>
        /// <param name="ta">The ta.</param>
        /// <param name="amsl">The amsl.</param>
        public FreonAirCndOnCalcSelector(Refrigrant refrigrant, double condenserCapacity, float deltaT, float ta, int amsl)
        {
            _calculationOnBasicInput = true;

            _refrigrant = refrigrant;
            _condenserCapacity = condenserCapacity;
            _deltaT = deltaT;
            _ta = ta;
            _amsl = amsl;
        }

        /// <summary>
        /// Initializes a new instance of the FreonAirCndOnCalcSelector class on factor input.
        /// </summary>
        /// <param name="refrigrant">The refrigerant.</param>
        /// <param name="condenserCapacity">The condenser capacity.</param>
        /// <param name="deltaT">The delta T.</param>
        /// <param name="ft">The ft.</param>
        /// <param name="fa">The fa.</param>
        public FreonAirCndOnCalcSelector(Refrigrant refrigrant, double condenserCapacity, float deltaT, double ft, double fa)
        {
            _calculationOnBasicInput = false;

            _refrigrant = refrigrant;
            _condenserCapacity = condenserCapacity;
            _deltaT = deltaT;
            _ft = ft;
            _fa = fa;
        }

        protected override float CalculateCapacity()
        {
            // Nameplate capacities are compared against this corrected duty, not the raw condenser
            // capacity.
            return CalculatePc();
        }

        private float CalculatePc()
        {
            // Factor input keeps the ft and fa passed to the constructor; basic input derives them
            // from ambient temperature and altitude every call.
            if (_calculationOnBasicInput)
            {
                _ft = CalculateFt(_ta);
                _fa = CalculateFa(_amsl);
            }

            _fr = Calculator.CalculateCondenserFr(_refrigrant);
            // Scaled to a delta T of 15; e.g. 10000 at deltaT 10 with ft = fa = fr = 1 gives
            // 15000. A zero deltaT or fr gives an infinite result.
            _pc = (float)(_condenserCapacity * 15 / _deltaT * _ft * _fa / _fr);

            return _pc;
        }

        private double CalculateFt(float ta)
        {
            // Rounded to two decimals; ta = 0 gives 0.93.
            return Math.Round(0.9297596 + 0.001137102 * ta + 2.54002e-5 * Math.Pow(ta, 2), 2);
        }

        private double CalculateFa(int amsl)
        {
            // Rounded to two decimals; altitude 0 gives 1.00, and higher altitude raises the
            // required capacity.
            return Math.Round(1.000069 + 6.540021e-5 * amsl + 7.606793e-9 * Math.Pow(amsl, 2), 2);
        }
    }
}
