/*
 * Describes a result sheet that pairs a device with a tab identifier and header text.
 */
using Boomerang.Model.Device;


namespace Boomerang.Common
{
	public interface IResultSheet
	{
		int TabId { get; }

		string Header { get; }

		IDevice Device { get; }
	}
}
