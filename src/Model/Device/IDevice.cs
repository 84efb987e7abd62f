namespace Boomerang.Model.Device
{
	// 设备。
	public interface IDevice
	{
		// 设备编号。
		int DeviceId { get; }
		// 设备名称。
		string DeviceName { get; }
		// 业务代码。
		string BusinessCategory { get; }
	}
}
