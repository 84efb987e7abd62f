/*
 * Empty view model that derives from ViewModelBase and adds no members.
 */
namespace Boomerang.ViewModel
{
    public class ErrorViewModel : Boomerang.ViewModel.ViewModelBase
    {
    }
}
