/*
 * Extends IDevice with a settable capacity value, so implementers must also supply the base device
 * members.
 */
namespace Boomerang.Model.Device
{
	public interface ICapacityDevice : IDevice
	{
		/// <summary>
		/// 机组名义制冷量（kW）
		/// </summary>
		float NameplateCapacity
		{
			get;
			set;
		}
	}
}
