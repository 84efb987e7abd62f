/*
 * An internal contract for writing settings into an XML element and reading them back with a
 * success flag.
 */
using System.Xml;

namespace Boomerang.Model
{
    interface ISettingsSerialiser
	{
		void SaveToXml(XmlDocument targetDocument, XmlElement targetElement);

		bool ExtractFromXml(XmlElement parentElement);
	}
}
