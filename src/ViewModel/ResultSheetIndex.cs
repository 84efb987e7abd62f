namespace Boomerang.ViewModel
{
    /// <summary>
    /// Tab ids of the result sheets; the dealers number their specifications sheet 1.
    /// </summary>
    public static class ResultSheetIndex
    {
        public const int Specifications = 1;
    }
}
