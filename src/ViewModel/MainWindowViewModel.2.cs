using System.Windows;
using Boomerang.Model;
using Boomerang.Model.Device;
using Boomerang.Model.Updater;

namespace Boomerang.ViewModel
{
	/// <summary>
	/// Kinds of message shown to the user; ResultNotFound is distinct from Error.
	/// </summary>
	public enum MessageType
	{
		Info,
		Error,
		ResultNotFound
	}

	/// <summary>
	/// Update notices the UI may show; NoMsg hides the update message.
	/// </summary>
	public enum UIUpdaterStatus
	{
		NoMsg,
		UpdateAvailableMsg,
		UpdateInProgressMsg,
		UpdateSuccessfullyMsg,
		UpdateFailedMsg
	}
}
