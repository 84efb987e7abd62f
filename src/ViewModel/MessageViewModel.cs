/*
 * Wraps a message for display: its type, its text and an optional Message description. The shorter
 * constructor fills type and text, and each setter raises PropertyChanged on every assignment.
 */
using Boomerang.Common;

namespace Boomerang.ViewModel
{
    public class MessageViewModel : ViewModelBase
    {
        private MessageType _messageType;
        private string _message;
        /// <summary>
        /// Boomerang.Common.Message is written in full because, inside this class, the bare name
        /// Message refers to the string property.
        /// </summary>
        private Boomerang.Common.Message _description;

        public MessageViewModel(MessageType messageType, string message)
        {
            this.MessageType = messageType;
            this.Message = message;
        }

        /// <summary>
        /// The two-argument constructor leaves Description null.
        /// </summary>
        public MessageViewModel(MessageType messageType, string message,
            Boomerang.Common.Message description)
            : this(messageType, message)
        {
            this.Description = description;
        }

        public MessageType MessageType
        {
            get
            { return _messageType; }
            set
            {
                _messageType = value;
                this.OnPropertyChanged("MessageType");
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                this.OnPropertyChanged("Message");
            }
        }

        public Boomerang.Common.Message Description
        {
            get { return _description; }
            set
            {
                _description = value;
                this.OnPropertyChanged("Description");
            }
        }
    }
}
