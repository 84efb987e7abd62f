/*
 * Bundles a device with untyped metadata and a sequence of extra objects.
 */
using System.Collections.Generic;

namespace Boomerang.Model.Device
{
	public interface IDeviceResultInfo
	{
		IDevice Device { get; }
		object Metadata { get; }
		IEnumerable<object> ExtraInfo { get; }
	}
}
