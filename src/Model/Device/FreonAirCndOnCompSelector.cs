namespace Boomerang.Model.Device
{
    /// <summary>
    /// Represents a selector to select FreonAirCondenser by CompTool.
    /// </summary>
    class FreonAirCndOnCompSelector
    {
    }
}
