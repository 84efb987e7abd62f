/*
 * Saves the main window's size, position and maximised flag as attributes of one Window element
 * under the settings root, and reads them back. SaveToXml replaces any earlier Window element, and
 * ExtractFromXml changes nothing unless all four numbers parse.
 */
using System.Globalization;
using System.Xml;

namespace Boomerang.Model
{
    /// <summary>
    /// The main window's normal bounds and maximised state, kept in the settings file.
    /// </summary>
    public class WindowSettings : ISettingsSerialiser
    {
        private const string ElementName = "Window";

        public int Width { get; set; }

        public int Height { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public bool IsMaximised { get; set; }

        public void SaveToXml(XmlDocument targetDocument, XmlElement targetElement)
        {
            // Removing the old element first keeps a single Window element however often the
            // window is saved, while sibling elements stay untouched.
            var old = targetElement[ElementName];
            if (old != null)
            {
                targetElement.RemoveChild(old);
            }

            var element = targetDocument.CreateElement(ElementName);
            // Writing with the invariant culture keeps the text in the form the invariant parse in
            // ExtractFromXml reads back.
            element.SetAttribute("Width", Width.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Height", Height.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Left", Left.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Top", Top.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("IsMaximised", IsMaximised ? "true" : "false");
            targetElement.AppendChild(element);
        }

        public bool ExtractFromXml(XmlElement parentElement)
        {
            var element = parentElement[ElementName];
            int width, height, left, top;
            // One unreadable number rejects the whole element, so the caller's defaults stay in
            // place instead of a mix of saved and default values.
            if (element == null
                || !int.TryParse(element.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                || !int.TryParse(element.GetAttribute("Height"), NumberStyles.Integer, CultureInfo.InvariantCulture, out height)
                || !int.TryParse(element.GetAttribute("Left"), NumberStyles.Integer, CultureInfo.InvariantCulture, out left)
                || !int.TryParse(element.GetAttribute("Top"), NumberStyles.Integer, CultureInfo.InvariantCulture, out top))
            {
                return false;
            }

            Width = width;
            Height = height;
            Left = left;
            Top = top;
            // A missing attribute reads as an empty string, so anything but "true" gives a window
            // that is not maximised.
            IsMaximised = element.GetAttribute("IsMaximised") == "true";
            return true;
        }
    }
}
