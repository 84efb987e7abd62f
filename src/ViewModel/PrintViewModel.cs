/*
 * Backs a print page built from a device and a type pair; its back command returns to CallerPage
 * and drops this page from the shared page cache.
 */
using Boomerang.Common;
using Boomerang.Model.Device;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Boomerang.ViewModel
{
    public class PrintViewModel : ViewModelBase
    {
        public PrintViewModel(IDevice device, Tuple<string, string> type)
        {
            this.BackCommand = new Commands.ActionCommand(this.Back);
            this.PrintContent = new GeneralDatasheetViewModel(device, type);
        }

        public ICommand BackCommand { get; set; }

        private void Back()
        {
            // CallerPage must already be cached, because a null page makes NavigateToPage look the
            // name up; passing true removes this print page afterwards.
            CommonViewModel.Current.NavigateToPage(this.CallerPage, null, true);
        }

        public string CallerPage { get; set; }

        public object PrintContent { get; set; }
    }
}
