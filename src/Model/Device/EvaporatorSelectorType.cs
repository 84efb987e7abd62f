/*
 * Enumerates the three evaporator choices, with implicit values starting at zero.
 */
namespace Boomerang.Model.Device
{
	public enum EvaporatorSelectorType
	{
		Evaporator,
		MultiCircuitsEvaporators,
		ArtecEvaporator
	}
}
