/*
 * Kinds of message: information, an error, or no result found.
 */
namespace Boomerang.ViewModel
{
	public enum MessageType
	{
		Info,
		Error,
		ResultNotFound
	}
}
