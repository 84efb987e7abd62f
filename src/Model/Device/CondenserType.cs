/*
 * Enumerates condenser kinds stored as bytes, numbered from 1, so the default 0 matches no member.
 */
namespace Boomerang.Model.Device
{
	public enum CondenserType : byte
	{
		HorizontalFreonAirCondenser = 1,
		StaticFreonAirCondenser = 2,
		ArtecStaticFreonAirCondenser = 3
	}
}
