/*
 * A byte enum of selector categories, in which 0 explicitly means None.
 */
namespace Boomerang.ViewModel
{
  public enum SelectorCategoryType : byte
  {
    None = 0,
    SelectionType = 1
  }
}
