namespace Boomerang.ViewModel
{
    /// <summary>
    /// One result tab; it is shown only while the selected device has a sheet with its TabId.
    /// </summary>
    public class SelectorManagerResultTabViewModel : ViewModelBase
    {
        private bool _isVisible;

        public SelectorManagerResultTabViewModel(int tabId, string header)
        {
            TabId = tabId;
            Header = header;
        }

        public int TabId { get; private set; }

        public string Header { get; private set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
    }
}
