/*
 * Abstract base for calculator input view models, holding the owning calculator, a cold room, its
 * calculation result and an error list, plus a Calculate step for subclasses to override.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using System;
using System.Collections.Generic;

namespace Boomerang.ViewModel
{
    public abstract class CalculatorInputViewModel : ViewModelBase
    {
        public CalculatorInputViewModel(CalculatorViewModel calculator)
        {
            Calculator = calculator;
            Errors = new List<Message>();
        }

        public CalculatorViewModel Calculator { get; }
        public ColdRoom ColdRoom { get; protected set; }
        public ColdRoomCalculationResult CalculationResult { get; protected set; }
        public List<Message> Errors { get; protected set; }

        /// <summary>
        /// Reports false unless a subclass overrides it.
        /// </summary>
        public virtual Boolean Calculate()
        {
            return false;
        }
    }
}
