/*
 * Pairs a device with a dictionary of named values. The dictionary is created empty in the
 * constructor, and its setter is private, so the instance never changes while callers add or read
 * entries. Device can be replaced at any time.
 */
using Boomerang.Model.Device;
using System.Collections.Generic;

namespace Boomerang.ViewModel
{
    /// <summary>
    /// Base class for device specific class.
    /// </summary>
    public class DeviceDistinguishing
    {
        #region Fields
        private Dictionary<string, object> _properties;
        #endregion

        #region Constructors
        public DeviceDistinguishing(IDevice device)
        {
            // Creating the dictionary before storing the device means Properties is never null
            // after construction.
            Properties = new Dictionary<string, object>();

            Device = device;
        }
        #endregion

        #region Properties
        public IDevice Device { get; set; }
        public Dictionary<string, object> Properties
        {
            get { return _properties; }
            private set { _properties = value; }
        }
        #endregion
    }
}
