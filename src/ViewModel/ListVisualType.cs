/*
 * Enumerates the ways a list can be shown: as a combo box, as radio buttons or as a list box.
 */
namespace Boomerang.ViewModel
{
	public enum ListVisualType
	{
		ComboBox,
		RadioButton,
		ListBox
	}
}
