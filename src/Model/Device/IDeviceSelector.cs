/*
 * Holds a settable collection of target devices and yields device result infos from SelectDevice.
 */
using System.Collections.Generic;

namespace Boomerang.Model.Device
{
	public interface IDeviceSelector
	{
		IEnumerable<IDevice> Target { get; set; }
		IEnumerable<IDeviceResultInfo> SelectDevice();
	}
}
