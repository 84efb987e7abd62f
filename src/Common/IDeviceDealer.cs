/*
 * Defines a contract that maps a sequence of device result infos to result sheets.
 */
using System.Collections.Generic;
using Boomerang.Model.Device;

namespace Boomerang.Common
{
	public interface IDeviceDealer
	{
		IEnumerable<IResultSheet> GetResultSheets(IEnumerable<IDeviceResultInfo> resultInfo);
	}
}
