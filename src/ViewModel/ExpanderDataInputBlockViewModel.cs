/*
 * Holds the state of one expandable input block: visibility, expansion, header, error text and an
 * arbitrary content object. Each setter stores the value and then calls OnPropertyChanged with the
 * property name, even when the value is unchanged. HasError is driven by ErrorMessage, so callers
 * set or clear an error only through the message text.
 */
namespace Boomerang.ViewModel
{
    public class ExpanderDataInputBlockViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts visible and expanded with no error; Header stays null until assigned, and Content
        /// can only be set here because its setter is private.
        /// </summary>
        public ExpanderDataInputBlockViewModel(object content)
        {
            this.IsVisible    = true;
            this.IsExpanded   = true;
            this.ErrorMessage = string.Empty;
            this.Content      = content;
        }

        private bool _isVisible;
        public bool IsVisible
        {
            get
            {
                return this._isVisible;
            }
            set
            {
                this._isVisible = value;
                base.OnPropertyChanged("IsVisible");
            }
        }

        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }
            set
            {
                this._isExpanded = value;
                base.OnPropertyChanged("IsExpanded");
            }
        }

        private string _header;
        public string Header
        {
            get
            {
                return this._header;
            }
            set
            {
                this._header = value;
                base.OnPropertyChanged("Header");
            }
        }

        private bool _hasError;
        public bool HasError
        {
            get
            {
                return this._hasError;
            }
            // Private so that HasError always follows ErrorMessage and cannot disagree with it.
            private set
            {
                this._hasError = value;
                base.OnPropertyChanged("HasError");
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
            // Null or empty text clears HasError, any other text sets it; HasError is notified
            // before _errorMessage is stored, so a HasError listener still reads the previous
            // message.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.HasError = false;
                }
                else
                {
                    this.HasError = true;
                }
                this._errorMessage = value;
                base.OnPropertyChanged("ErrorMessage");
            }
        }

        private object _content;
        public object Content
        {
            get
            {
                return this._content;
            }
            private set
            {
                this._content = value;
                base.OnPropertyChanged("Content");
            }
        }
    }
}
