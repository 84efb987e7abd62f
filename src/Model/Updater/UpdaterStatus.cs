/*
 * Enumerates updater states, from started through awaiting user permission to success or failure.
 */
namespace Boomerang.Model.Updater
{
	public enum UpdaterStatus
	{
		Started,
		Stoped,
		NoUpdate,
		NewUpdateWaitForUserPermission,
		Updating,
		UpdateSuccessfully,
		UpdateFailed
	}
}
