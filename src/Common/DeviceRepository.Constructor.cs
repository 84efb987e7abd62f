/*
 * Declares DeviceRepository's parameterless constructor, whose body does nothing.
 */
namespace Boomerang.Common
{
	public partial class DeviceRepository
	{
		public DeviceRepository()
		{


		}

	}
}
