/*
 * A contract for settings objects that copy values from another instance and compare against one.
 */
namespace Boomerang.Model
{
	public interface ISettingsInfo
	{
		bool SetValues(ISettingsInfo other);

		bool IsEqualTo(ISettingsInfo other);
	}
}
