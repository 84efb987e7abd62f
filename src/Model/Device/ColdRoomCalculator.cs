/*
 * Computes the refrigeration load of a cold room by summing transmission, ventilation, other,
 * cooling-down and respiration losses, then scaling the sum to the daily running time.
 * VentilationLossFactor, IsolationMaterial and StoredProduct are read without null checks, so they
 * must be set.
 */
using System;

namespace Boomerang.Model.Device
{
    ///<summary>
    ///Provide a method to calculate result of cold room.
    ///</summary>
    public class ColdRoomCalculator
    {
        /// <summary>
        /// This method is used to Calculate the capacity of cold room.
        /// </summary>
        /// <param name="coldRoom">The cold room object in which some element should be setted.</param>
        /// <returns>The object contain the result of cold room calculation.</returns>
        public static ColdRoomCalculationResult Calculate(ColdRoom coldRoom)
        {
            var ti = coldRoom.RoomTemp;
            var dt = coldRoom.OutsideTemp - coldRoom.RoomTemp;
            var r = coldRoom.VentilationLossFactor.Ratio;
            var t = coldRoom.RunningTimeInstallation;
            var o = coldRoom.Length;
            var p = coldRoom.Width;
            var h = coldRoom.Height;
            // Room volume, which picks one of the three ventilation formulas below.
            var s = o * p * h;
            var de = coldRoom.IsolationThickness;
            var d = coldRoom.IsolationMaterial.KValue;
            var sy = coldRoom.HasFloorIsolation;
            var p1 = coldRoom.FansPower;
            var t1 = coldRoom.FansPowerWorkingTime;
            var i = coldRoom.Illumination;
            var t2 = coldRoom.IlluminationWorkingTime;
            var n = coldRoom.Persons;
            var t3 = coldRoom.PersonsWorkingTime;
            var q = coldRoom.ForkliftsAndOthers;
            double t4 = coldRoom.ForkliftsAndOthersWorkingTime;
            var se = coldRoom.HasElectricDefrost;
            var p2 = coldRoom.HeatersPower;
            var nd = coldRoom.DefrostPerDay;
            var td = coldRoom.DefrostTime;
            var t1c = coldRoom.CoolDownAndCongelationTime;
            var g = coldRoom.StockShift;
            var te = coldRoom.FinalTemp;
            var t2c = coldRoom.EnteringTemp;
            var te_csf = coldRoom.StoredProduct.TemperatureSolidification;
            var cpa = coldRoom.StoredProduct.HeatCapacityBeforeSolidification ?? 0;
            var cpb = coldRoom.StoredProduct.HeatCapacityAfterSolidification ?? 0;
            var ldc = coldRoom.StoredProduct.SolidificationHeat ?? 0;
            var lh = coldRoom.StoredProduct.RespirationHeat ?? 0;
            var de1 = 0;
            var d1 = 0.0;
            // Floor values are read only when floor isolation is present, so
            // FloorIsolationMaterial may be null otherwise.
            if (sy)
            {
                de1 = coldRoom.FloorIsolationThickness;
                d1 = coldRoom.FloorIsolationMaterial.KValue;
            }

            // p3 is the four walls plus ceiling and p4 the floor; for 10 by 5 by 3 m, p3 = 30 + 60
            // + 50 = 140.
            var p3 = 2 * p * h + 2 * o * h + p * o;
            var p4 = p * o;
            // Heat transfer per area is the K value over the thickness converted from millimetres
            // to metres; a thickness of 0 gives infinity.
            var kwh = d / (de / 1000.0);
            // Without floor isolation a fixed 2.25 is used instead.
            var kf = sy ? d1 / (de1 / 1000.0) : 2.25;
            var qp = kwh * p3 * dt / 1000.0;
            var qfon = kf * p4 * dt / 1000.0;
            var qp_qfon = qp + qfon;
            double qr;
            // Volume exactly 100 takes this band and exactly 1000 the last one; for 150, qr =
            // (0.125 * 150 + 27) * dt / 1000 = 45.75 * dt / 1000.
            if (s <= 100)
            {
                qr = (0.7 * s + 2) * dt / 1000;
            }
            else if (s > 100 && s < 1000)
            {
                qr = (0.125 * s + 27) * dt / 1000;
            }
            else
            {
                qr = (0.04 * s + 78) * dt / 1000;
            }

            var qren = qr * r;
            // Each source's power times its working hours, summed and spread over the cool-down
            // time; a cool-down time of 0 gives infinity or NaN.
            var qex = (p1 * t1 + i * t2 + n * t3 + q * t4) / t1c;
            double qd = 0;
            if (se)
            {
                // The polynomial uses room temp and total defrost minutes per day (count times
                // minutes each).
                var tf = 0.5 * (35.10315 + 1.466078 * ti + 0.2219784 * Math.Pow(ti, 2) + 0.01979662 * Math.Pow(ti, 3) + 0.0006481352 * Math.Pow(ti, 4) + 7.025641e-06 * Math.Pow(ti, 5) - 36.14136 + 1.279861 * (nd * td) - 0.005317509 * Math.Pow(nd * td, 2) + 1.004546e-05 * Math.Pow(nd * td, 3) - 7.051621e-09 * Math.Pow(nd * td, 4)) / 100;
                qd = p2 * nd * td / t * tf / 1000;
            }

            var qext = (qex + qd) / 1000;
            double qrf = 0;
            // Three cases: the product stays above solidification, stays below it, or passes
            // through it and releases solidification heat; above the solidification point the
            // heat capacity before solidification applies, below it the one after.
            if (te_csf == null || te >= te_csf)
            {
                // A product with no solidification point always takes this branch, so only the
                // capacity before solidification is used.
                qrf = g * cpa * (t2c - te) / (3600 * t1c);
            }
            else if (te < te_csf && t2c < te_csf)
            {
                qrf = g * cpb * (t2c - te) / (3600 * t1c);
            }
            else
            {
                // For stock 1000 entering at 5, solidifying at -2 and ending at -18: 1000 * cpa *
                // 7 + 1000 * cpb * 16 + 1000 * ldc, over 3600 times the hours.
                qrf = (g * cpa * (t2c - te_csf.Value) + g * cpb * (te_csf.Value - te) + g * ldc) / (3600 * t1c);
            }

            double qca = 0;

            // Respiration heat is dropped only when the product enters and ends below its
            // solidification point; a missing respiration heat already gives 0.
            if (te_csf != null && te < te_csf && t2c < te_csf)
            {
                qca = 0;
            }
            else
            {
                qca = g * lh / (3600 * t1c);
            }

            var qts = qp_qfon + qren + qext + qrf + qca;
            // A running time of 0 makes the capacity infinite or NaN.
            var capacity = qts * 24 / t;

            return new ColdRoomCalculationResult
            {
                TransmissionLosses = qp_qfon,
                VentilationLosses = qren,
                OtherHeatLosses = qext,
                HeatLossesCoolingDown = qrf,
                HeatLossesRepiration = qca,
                Total = qts,
                RunningTimeInstallation = t,
                Capacity = capacity
            };
        }
    }
}
