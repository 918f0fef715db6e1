// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System.IO;
using PdfSharp.Drawing;

namespace iTextSharp.text
{
    /// <summary>
    /// Documento PDF scritto da PDFsharp. Una pagina si apre quando ci si disegna sopra:
    /// NewPage su una pagina ancora vuota non ne aggiunge un'altra.
    /// </summary>
    public class Document
    {
        private PdfSharp.Pdf.PdfDocument _pdf;
        private XGraphics _pagina;
        internal Stream Uscita;

        public Document(Rectangle pageSize)
        {
            PageSize = pageSize;
        }

        public Rectangle PageSize { get; }

        public void Open()
        {
            _pdf = new PdfSharp.Pdf.PdfDocument();
        }

        public void AddAuthor(string author)
        {
            _pdf.Info.Author = author;
        }

        public void AddCreator(string creator)
        {
            _pdf.Info.Creator = creator;
        }

        public void AddTitle(string title)
        {
            _pdf.Info.Title = title;
        }

        public void NewPage()
        {
            _pagina?.Dispose();
            _pagina = null;
        }

        /// <summary>
        /// La grafica della pagina corrente (origine in alto a sinistra), aperta alla prima richiesta
        /// </summary>
        internal XGraphics Pagina
        {
            get
            {
                if (_pagina == null)
                {
                    var page = _pdf.AddPage();
                    page.Width = XUnit.FromPoint(PageSize.Width);
                    page.Height = XUnit.FromPoint(PageSize.Height);
                    _pagina = XGraphics.FromPdfPage(page);
                }
                return _pagina;
            }
        }

        /// <summary>
        /// Chiude l'ultima pagina e scrive il PDF (almeno una pagina) sullo stream del PdfWriter, lasciandolo aperto
        /// </summary>
        public void Close()
        {
            if (_pdf == null)
                return;
            if (_pdf.PageCount == 0)
                _ = Pagina;
            NewPage();
            _pdf.Save(Uscita, false);
            _pdf = null;
        }
    }
}
