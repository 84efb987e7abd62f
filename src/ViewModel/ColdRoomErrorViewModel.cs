/*
 * Carries the validation messages of a failed calculation so the view can list them, kept as
 * given.
 */
using Boomerang.Common;
using System.Collections.Generic;

namespace Boomerang.ViewModel
{
    public class ColdRoomErrorViewModel : ViewModelBase
    {
        public IEnumerable<Message> Errors { get; private set; }

        public ColdRoomErrorViewModel(IEnumerable<Message> errors)
        {
            Errors = errors;
        }
    }
}
