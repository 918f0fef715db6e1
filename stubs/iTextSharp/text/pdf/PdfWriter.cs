// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System.IO;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// Lega il Document allo stream su cui Document.Close scrive il PDF
    /// </summary>
    public class PdfWriter
    {
        private readonly Document _document;

        private PdfWriter(Document document, Stream os)
        {
            _document = document;
            document.Uscita = os;
            DirectContent = new PdfContentByte(document);
        }

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            return new PdfWriter(document, os);
        }

        public PdfContentByte DirectContent { get; }

        public void Close()
        {
            _document.Close();
        }
    }

    /// <summary>
    /// Il documento come lo vede il contenuto della pagina: ne dà la misura della pagina
    /// </summary>
    public class PdfDocument : Document
    {
        internal PdfDocument(Document document) : base(document.PageSize)
        {
        }
    }

    public class PdfGState
    {
        public float FillOpacity { get; set; } = 1;
        public float StrokeOpacity { get; set; } = 1;
    }
}
