/*
 * Shows a datasheet in a document viewer sized to a custom A4 layout and lets the user print it or
 * save it as a PDF. On load, the control takes the FlowDocument resource, gives it the control's
 * DataContext, and builds a title from the device name, an optional type sign and a culture tag.
 * That title names the print job and is the suggested file name when saving. For a PDF, the
 * document's first page is rendered to a 300 DPI bitmap, written as a JPEG to a temp file, drawn
 * onto a one-page PDF, saved to the chosen path and then opened. Both buttons rely on fields set
 * in UserControl_Loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

using Boomerang.ViewModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Windows.Markup;

namespace Boomerang.UI
{
    /// <summary>
    /// Interaction logic for PrintView.xaml
    /// </summary>
    public partial class PrintView : UserControl
    {
        /// <summary>
        /// btnPdf_Click sets this just before calling CreatePdf, which saves to it and then opens
        /// it.
        /// </summary>
        string _pdfDestination = "";
        private FlowDocument _printDoc;
        private string _printTitle;
        public PrintView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _printDoc = (this.FindResource("GeneralDatasheetDoc") as FlowDocument);
           // Sharing the control's DataContext lets the document's bindings resolve against the
           // same PrintViewModel.
           _printDoc.DataContext = this.DataContext;
            //Change Paper Size
            rtbDocViewer.Document.PageWidth = PrintLayout.A4Custom.Size.Width;
            rtbDocViewer.Document.PageHeight = PrintLayout.A4Custom.Size.Height;
            rtbDocViewer.Document.PagePadding = PrintLayout.A4Custom.Margin;
            rtbDocViewer.Document.ColumnWidth = PrintLayout.A4Custom.ColumnWidth;
            rtbDocViewer.Width = PrintLayout.A4Custom.Size.Width;
            rtbDocViewer.Height = PrintLayout.A4Custom.Size.Height;
            // DataContext must be a PrintViewModel whose PrintContent is a
            // GeneralDatasheetViewModel.
            var printContent = (((PrintViewModel)DataContext).PrintContent as GeneralDatasheetViewModel);
            var strCulture=CommonViewModel.Current.IsRightToLeft ? "fa" : "en";
            // Example: device name A with no type sign in right-to-left mode gives "A_fa"; with
            // type sign B in left-to-right mode it gives "A_B_en".
            if (String.IsNullOrEmpty(printContent.DeviceTypeSign))
            {
                _printTitle = string.Format("{0}_{1}", printContent.DeviceName, strCulture);
            }
            else
            {
                _printTitle = string.Format("{0}_{1}_{2}", printContent.DeviceName, printContent.DeviceTypeSign, strCulture);
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
            // GetValueOrDefault turns a null dialog result into false, so printing happens only
            // when the user confirms the dialog.
            if (pd.ShowDialog().GetValueOrDefault())
            {
                pd.PrintDocument(((IDocumentPaginatorSource)_printDoc).DocumentPaginator, _printTitle);               
            }            
        }
        //Convert Document To Image For PDF Printing
        public BitmapSource FlowDocumentToBitmap(FlowDocument document, System.Windows.Size size)
        {
            double DPI = 300;//设定分辨率/DPI

            DocumentPaginator paginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
            // Setting PageSize paginates the document at the requested size before page 0 is
            // taken.
            paginator.PageSize = size;
            DrawingVisual drawingVisual = new DrawingVisual();
            using (DrawingContext context = drawingVisual.RenderOpen())
            {
                // The white rectangle gives the image an opaque background, since JPEG keeps no
                // transparency.
                context.DrawRectangle(Brushes.White, null, new Rect(size));
            }
            // Only page 0 is added, so the bitmap and the PDF hold just the first page of the
            // document.
            drawingVisual.Children.Add(paginator.GetPage(0).Visual);

            // The size is in device-independent units, 96 a inch, whatever the screen's scaling.
            RenderTargetBitmap bmp = new RenderTargetBitmap((int)(size.Width * DPI / 96), (int)(size.Height * DPI / 96), DPI, DPI, System.Windows.Media.PixelFormats.Pbgra32);

            // Example: at 300 DPI, a page 800 units wide becomes a bitmap 2500 pixels wide (800 ×
            // 300 / 96).
            bmp.Render(drawingVisual);
            return bmp;
        }
        /// <summary>
        /// Create PDF 
        /// </summary>
        private void CreatePdf()
        {
            try
            {

                BitmapSource bitmapSource = FlowDocumentToBitmap(_printDoc, new System.Windows.Size(_printDoc.PageWidth, _printDoc.PageHeight));
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                // GetTempFileName creates an empty file, which is why FileMode.Open below can open
                // it.
                String tempImagePath = System.IO.Path.GetTempFileName();
                using (FileStream fileStream = new FileStream(tempImagePath, System.IO.FileMode.Open))
                {
                    encoder.Save(fileStream);
                    fileStream.Close();
                }
                //use image to create pdf
                PdfDocument pdfDocument = new PdfDocument()
                {
                    Pages = { new PdfPage() }
                };

                // The JPEG is read back from the temp file and drawn from the top-left corner of
                // the single PDF page.
                XGraphics xGraphics = XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                XImage xImage = XImage.FromFile(tempImagePath);
                xGraphics.DrawImage(xImage, 0, 0);

                // The PDF is saved and closed first; only then are the image and graphics disposed
                // and the temp file deleted.
                pdfDocument.Save(_pdfDestination);
                pdfDocument.Close();
                xImage.Dispose();
                xGraphics.Dispose();
                File.Delete(tempImagePath);

                // Starting a process on the saved path opens the PDF with the program the system
                // associates with that file type.
                System.Diagnostics.Process.Start(_pdfDestination);
            }
            catch (Exception ex)
            {
                // Any exception from rendering, file access or saving ends the export and is shown
                // to the user as a message box instead of propagating.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Converts a WPF bitmap to a System.Drawing bitmap by encoding it as BMP into a memory
        /// stream and decoding that stream.
        /// </summary>
        private System.Drawing.Bitmap BitmapFromSource(BitmapSource bitmapsource)
        {
            System.Drawing.Bitmap bitmap;
            using (MemoryStream outStream = new MemoryStream())
            {
                BmpBitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                bitmap = new System.Drawing.Bitmap(outStream);
            }
            return bitmap;
        }
        private void btnPdf_Click(object sender, RoutedEventArgs e)
        {
            // Configure save file dialog box
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // The title built on load is the suggested file name, and DefaultExt adds .pdf when
            // the user types a name without an extension.
            dlg.FileName = _printTitle;
            dlg.DefaultExt = ".pdf";
            dlg.Filter = "PDF documents (.pdf)|*.pdf";

            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results 
            if (result == true)
            {
                // Save Document
                _pdfDestination = dlg.FileName;
                // CreatePdf runs only after the dialog returns true, so cancelling leaves the
                // previous destination unused.
                CreatePdf();
            }
        }
    }
}
