/*
 * Enumerates the condenser choices, horizontal or static, with implicit values starting at zero.
 */
namespace Boomerang.Model.Device
{
	public enum CondenserSelectorType
	{
		HorizontalCondenser,
		StaticCondenser
	}
}
