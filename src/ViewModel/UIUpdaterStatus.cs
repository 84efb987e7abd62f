/*
 * Which updater message the UI shows, or none.
 */
namespace Boomerang.ViewModel
{
	public enum UIUpdaterStatus
	{
		NoMsg,
		UpdateAvailableMsg,
		UpdateInProgressMsg,
		UpdateSuccessfullyMsg,
		UpdateFailedMsg
	}
}
