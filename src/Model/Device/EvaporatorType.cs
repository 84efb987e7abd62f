/*
 * An internal byte enum of evaporator kinds numbered 1 to 3, so the default 0 names none.
 */
namespace Boomerang.Model.Device
{
	enum EvaporatorType : byte
	{
		FreonAirEvaporator = 1,
		MultiCircuitsEvaporators = 2,
		ArtecEvaporator = 3
	}
}
