/*
 * An empty view model that ColdRoomViewModel shows as output before any calculation.
 */
namespace Boomerang.ViewModel
{
    public class ColdRoomMessageViewModel : ViewModelBase
    {
        public ColdRoomMessageViewModel()
        {
        }
    }
}
