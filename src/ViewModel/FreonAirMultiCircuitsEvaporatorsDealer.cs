/*
 * Turns selection results into sheets: each result gives one specifications sheet, in input order.
 * The sheet wraps the result's device cast to FreonAirEvaporator.
 */
using System.Collections.Generic;

using Boomerang.Common;
using Boomerang.Model.Device;

namespace Boomerang.ViewModel
{
    public class FreonAirMultiCircuitsEvaporatorsDealer:IDeviceDealer
    {
        public IEnumerable<IResultSheet> GetResultSheets(IEnumerable<IDeviceResultInfo> resultInfo)
        {
            //specifications.
            List<IResultSheet> resultSheets = new List<IResultSheet>();
            foreach (IDeviceResultInfo item in resultInfo)
            {
                // The as cast yields null for any other device type, and that null is passed to
                // the sheet.
                FreonAirEvaporator freonAirEvaporator = item.Device as FreonAirEvaporator;
                ContactUsResultSheetViewModel specification =
                    new ContactUsResultSheetViewModel(ResultSheetIndex.Specifications, "@specifications",freonAirEvaporator);
               
                resultSheets.Add(specification);
            }

            return resultSheets;
        }
    }
}
