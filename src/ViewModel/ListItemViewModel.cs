/*
 * One entry of a pick list: an arbitrary content value paired with language keys for its title and
 * optional comment, plus display flags. Each setter stores its value and raises PropertyChanged
 * every time, even when the same value is assigned again.
 */
namespace Boomerang.ViewModel
{
    public class ListItemViewModel : ViewModelBase
    {
        private bool _hasWarning;
        private object _content;
        private string _titleLanguageKey;
        private string _commentLanguageKey;
        /// <summary>
        /// Items start enabled and visible; only an explicit false disables or hides them.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isVisible = true;

        /// <summary>
        /// This overload stores language keys rather than display text and leaves
        /// CommentLanguageKey null.
        /// </summary>
        public ListItemViewModel(object content, string titleLanguageKey)
        {
            this.Contenct = content;
            this.TitleLanguageKey = titleLanguageKey;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, then adds the comment key.
        /// </summary>
        public ListItemViewModel(object content, string titleLanguageKey,
            string commentLanguageKey)
            : this(content, titleLanguageKey)
        {
            this.CommentLanguageKey = commentLanguageKey;
        }

        /// <summary>
        /// Holds the item's underlying value; ListInputBlockViewModel.SelectedItemContent hands it
        /// out for the chosen item.
        /// </summary>
        public object Contenct
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
                this.OnPropertyChanged("Contenct");
            }
        }

        public string TitleLanguageKey
        {
            get { return _titleLanguageKey; }
            set
            {
                _titleLanguageKey = value;
                this.OnPropertyChanged("TitleLanguageKey");
            }
        }

        public string CommentLanguageKey
        {
            get { return _commentLanguageKey; }
            set
            {
                _commentLanguageKey = value;
                this.OnPropertyChanged("CommentLanguageKey");
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                this.OnPropertyChanged("IsVisible");
            }
        }

        public bool HasWarning
        {
            get
            {
                return this._hasWarning;
            }
            set
            {
                this._hasWarning = value;
                this.OnPropertyChanged("HasWarning");
            }
        }        
    }
}
