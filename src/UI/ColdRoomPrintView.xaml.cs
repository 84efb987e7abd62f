/*
 * Shows a print preview of a flow document and sends it either to a printer or to a one-page PDF.
 * On load, the control takes the "GeneralDatasheetDoc" resource, binds it to its own DataContext,
 * applies the A4Custom page layout to the viewer, and reads the project reference as the title.
 * Print passes the document's paginator to a PrintDialog. The PDF path asks for a destination,
 * renders page one to a 300 dpi bitmap, writes it to a temporary JPEG and draws that image on a
 * single PdfSharp page. Loaded must run before either button, because both read the document and
 * the title it sets.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Boomerang.UI
{
    /// <summary>
    /// ColdRoomPrintView.xaml の相互作用ロジック
    /// </summary>
    /// <remarks>
    /// 計算結果の印刷プレビューを表示し、印刷および PDF 出力を行う画面である。
    /// </remarks>
    public partial class ColdRoomPrintView
    {
        /// <summary>
        /// Set in Loaded and null until then; the print and PDF paths both read it.
        /// </summary>
        private System.Windows.Documents.FlowDocument _printDoc;
        /// <summary>
        /// Holds the path chosen in the save dialog; CreatePdf saves to it and then starts it.
        /// </summary>
        private string _pdfDestination = "";
        /// <summary>
        /// The project reference, used as the print job name and the default PDF file name.
        /// </summary>
        private string _printTitle;

        /// <summary>
        /// 初期処理
        /// </summary>
        public ColdRoomPrintView()
        {
            InitializeComponent();
        }
        /// <summary>
        ///  画面表示時に実行される初期化処理
        /// </summary>
        /// <remarks>
        /// 印刷ドキュメントを取得し、プレビューの用紙レイアウトを A4 に設定する。
        /// 物件参照番号を印刷タイトルとして取得し、印刷ジョブ名および PDF の既定ファイル名に使用する。
        /// </remarks>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // FindResource throws if the key is missing, and a resource of another type yields
            // null through the as cast.
            this._printDoc = this.FindResource("GeneralDatasheetDoc") as System.Windows.Documents.FlowDocument;
            // Passing the DataContext on lets the resource document's bindings resolve against the
            // same view model as this control.
            _printDoc.DataContext = DataContext;
            // Page size, padding and column width all come from the shared A4Custom layout, and
            // the viewer control itself gets the same width and height.
            this.rtbDocViewer.Document.PageWidth = ViewModel.PrintLayout.A4Custom.Size.Width;
            this.rtbDocViewer.Document.PageHeight = ViewModel.PrintLayout.A4Custom.Size.Height;
            this.rtbDocViewer.Document.PagePadding = ViewModel.PrintLayout.A4Custom.Margin;
            this.rtbDocViewer.Document.ColumnWidth = ViewModel.PrintLayout.A4Custom.ColumnWidth;
            this.rtbDocViewer.Width = ViewModel.PrintLayout.A4Custom.Size.Width;
            this.rtbDocViewer.Height = ViewModel.PrintLayout.A4Custom.Size.Height;
            bool isFlipped = (ViewModel.CommonViewModel.Current.IsRightToLeft);
            // Any DataContext that is not a ColdRoomPrintViewModel gives null here, and reading
            // ProjectRef then throws.
            var viewModel = DataContext as Boomerang.ViewModel.ColdRoomPrintViewModel;
            this._printTitle = viewModel.ProjectRef;
        }
        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <remarks>
        /// 印刷ダイアログを表示し、ＯＫが押された場合は印刷ドキュメントを印刷する。
        /// ここでキャンセルした場合印刷は行われない。
        /// </remarks>
        private void btnPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog printDlg = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns a nullable bool, so Cancel (false) and a dialog closed without a
            // result (null) both skip printing.
            if (printDlg.ShowDialog() == true)
            {
                // The paginator covers every page of the document, whereas the PDF output holds
                // only page 0.
                printDlg.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)this._printDoc).DocumentPaginator, _printTitle );   // 印刷ドキュメントを印刷する
            }
        }
        /// <summary>
        /// PDF出力処理
        /// </summary>
        /// <remarks>
        /// 保存先の選択ダイアログを表示し、選択されたファイルに PDF を作成する。
        /// PDF には 1 ページ目のみを出力する。
        /// ダイアログでキャンセルされたときには何も行わない。
        /// </remarks>
        private void btnPdf_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            // The project reference becomes the suggested name, and DefaultExt adds .pdf when the
            // user types a name without an extension.
            dlg.FileName = _printTitle;
            dlg.DefaultExt = ".pdf";
            dlg.Filter = "PDF documents (.pdf)|*.pdf";
            if (dlg.ShowDialog() == true)
            {
                _pdfDestination = dlg.FileName;
                CreatePdf();
            }
        }
        /// <summary>
        /// FlowDocument を Bitmap に変換する
        /// </summary>
        /// <remarks>
        /// ドキュメントの 1 ページ目を 300dpi の画像として描画する。
        /// </remarks>
        public System.Windows.Media.Imaging.BitmapSource FlowDocumentToBitmap(System.Windows.Documents.FlowDocument document, System.Windows.Size size)
        {
            Double dpi = 300.0;

            // Setting PageSize makes the paginator lay the document out at the requested size
            // before page 0 is fetched.
            System.Windows.Documents.DocumentPaginator paginator = ((System.Windows.Documents.IDocumentPaginatorSource)document).DocumentPaginator;

            paginator.PageSize = size;

            System.Windows.Media.DrawingVisual drawingvisual = new System.Windows.Media.DrawingVisual();
            using (System.Windows.Media.DrawingContext drawingContext = drawingvisual.RenderOpen())
            {
                // The white rectangle gives the image an opaque background, because pixels left
                // uncovered in the Pbgra32 render would be transparent and JPEG has no alpha
                // channel.
                drawingContext.DrawRectangle(System.Windows.Media.Brushes.White, null, new Rect(size));
            }

            // Added as a child, the page visual draws on top of the white background.
            drawingvisual.Children.Add(paginator.GetPage(0).Visual);

            // Pixel size scales from device-independent units (96 a inch) to 300 dpi, whatever the
            // screen's scaling; for example, width 800 gives 800 * 300 / 96 = 2500 pixels.
            System.Windows.Media.Imaging.RenderTargetBitmap bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap(
                (Int32)(size.Width * dpi / 96.0), (Int32)(size.Height * dpi / 96.0),
                dpi,
                dpi,
                System.Windows.Media.PixelFormats.Pbgra32);

            bitmap.Render(drawingvisual);

            return bitmap;
        }
        /// <summary>
        /// 画像から PDF ファイルを作成する
        /// </summary>
        private void CreatePdf()
        {
            try
            {
                // Both page dimensions come from the document's own PageWidth and PageHeight, in
                // device-independent units.
                var pdfbitmap = FlowDocumentToBitmap(_printDoc, new Size(_printDoc.PageWidth, _printDoc.PageHeight));

                //画像Encode
                var encoder = new JpegBitmapEncoder();
                // The bitmap is encoded as JPEG because PdfSharp loads the image back from a file
                // by path.
                encoder.Frames.Add(BitmapFrame.Create(pdfbitmap));

                // ファイル保存
                string tempFile = System.IO.Path.GetTempFileName();

                // Jpgをとりあえず保存
                using (var fileStream = new System.IO.FileStream(tempFile, System.IO.FileMode.Open))
                {
                    // GetTempFileName has already created the empty file, so FileMode.Open
                    // succeeds and the encoder writes into it.
                    encoder.Save(fileStream);
                    fileStream.Close();
                }

                // pdf変換
                var pdfDocument = new PdfSharp.Pdf.PdfDocument() { Pages = { new PdfSharp.Pdf.PdfPage() } };
                // The document has exactly one page, and the image is drawn at its top-left
                // origin.
                var gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfDocument.Pages[0]);
                var image = PdfSharp.Drawing.XImage.FromFile(tempFile);
                gfx.DrawImage(image, 0, 0);

                // PDFファイル保存
                pdfDocument.Save(this._pdfDestination);
                pdfDocument.Close();
                // The temporary JPEG is deleted only after the image that read it has been
                // disposed.
                image.Dispose();
                gfx.Dispose();
                System.IO.File.Delete(tempFile);

                // The saved PDF path goes to Process.Start so the file is launched once it is
                // written.
                System.Diagnostics.Process.Start(this._pdfDestination);
            }
            catch (System.Exception ex)
            {
                // Any exception from rendering, encoding, saving or launching is shown as a
                // message box instead of propagating.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// BitmapSourceからBitmapに変換する
        /// </summary>
        private System.Drawing.Bitmap BitmapFromSource(System.Windows.Media.Imaging.BitmapSource bitmapsource)
        {
            System.Drawing.Bitmap bitmap;
            using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
            {
                BitmapEncoder enc = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                enc.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapsource));
                enc.Save(outStream);
                bitmap = new System.Drawing.Bitmap(outStream);
            }
            return bitmap;
        }
    }
}
