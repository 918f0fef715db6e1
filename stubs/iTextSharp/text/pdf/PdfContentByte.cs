// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// Contenuto della pagina corrente, in punti con l'origine in basso a sinistra: i percorsi
    /// (rettangoli, ellissi, linee) si accumulano fino a Stroke o FillStroke
    /// </summary>
    public class PdfContentByte
    {
        private class Stato
        {
            public BaseColor Riempimento = new BaseColor(0, 0, 0), Tratto = new BaseColor(0, 0, 0);
            public float Spessore = 1, OpacitaRiempimento = 1, OpacitaTratto = 1;

            public Stato Copia()
            {
                return (Stato)MemberwiseClone();
            }
        }

        private readonly Document _document;
        private Stato _stato = new Stato();
        private readonly Stack<Stato> _salvati = new Stack<Stato>();
        private XGraphicsPath _percorso = new XGraphicsPath();
        private XPoint _punto;

        internal PdfContentByte(Document document)
        {
            _document = document;
            PdfDocument = new PdfDocument(document);
        }

        public PdfDocument PdfDocument { get; }

        internal XGraphics Pagina
        {
            get { return _document.Pagina; }
        }

        /// <summary>
        /// Da y del PDF (verso l'alto) a y di PDFsharp (verso il basso)
        /// </summary>
        internal double Y(double y)
        {
            return _document.PageSize.Height - y;
        }

        internal static XColor Colore(BaseColor c, float opacita)
        {
            return XColor.FromArgb((int)Math.Round(c.A * opacita), c.R, c.G, c.B);
        }

        public void SaveState()
        {
            _salvati.Push(_stato.Copia());
        }

        public void RestoreState()
        {
            _stato = _salvati.Pop();
        }

        public void SetColorFill(BaseColor color)
        {
            _stato.Riempimento = color;
        }

        public void SetColorStroke(BaseColor color)
        {
            _stato.Tratto = color;
        }

        public void SetLineWidth(float w)
        {
            _stato.Spessore = w;
        }

        public void SetGState(PdfGState gstate)
        {
            _stato.OpacitaRiempimento = gstate.FillOpacity;
            _stato.OpacitaTratto = gstate.StrokeOpacity;
        }

        public void Rectangle(float x, float y, float w, float h)
        {
            _percorso.AddRectangle(x, Y(y + h), w, h);
        }

        public void RoundRectangle(float x, float y, float w, float h, float r)
        {
            _percorso.AddRoundedRectangle(x, Y(y + h), w, h, 2 * r, 2 * r);
        }

        /// <summary>
        /// Ellisse inscritta nel rettangolo di angoli (x1, y1) e (x2, y2)
        /// </summary>
        public void Ellipse(float x1, float y1, float x2, float y2)
        {
            _percorso.AddEllipse(Math.Min(x1, x2), Y(Math.Max(y1, y2)), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
        }

        public void MoveTo(float x, float y)
        {
            _percorso.StartFigure();
            _punto = new XPoint(x, Y(y));
        }

        public void LineTo(float x, float y)
        {
            var punto = new XPoint(x, Y(y));
            _percorso.AddLine(_punto, punto);
            _punto = punto;
        }

        public void Stroke()
        {
            Pagina.DrawPath(Penna(), _percorso);
            _percorso = new XGraphicsPath();
        }

        public void FillStroke()
        {
            Pagina.DrawPath(Penna(), new XSolidBrush(Colore(_stato.Riempimento, _stato.OpacitaRiempimento)), _percorso);
            _percorso = new XGraphicsPath();
        }

        private XPen Penna()
        {
            return new XPen(Colore(_stato.Tratto, _stato.OpacitaTratto), _stato.Spessore);
        }

        /// <summary>
        /// Disegna l'immagine alla sua posizione assoluta e misura, girata attorno al centro del suo riquadro
        /// </summary>
        public void AddImage(Image image)
        {
            double w = image.ScaledWidth, h = image.ScaledHeight, angolo = image.RotationDegrees * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(angolo)), sin = Math.Abs(Math.Sin(angolo));
            var centro = new XPoint(image.AbsoluteX + (cos * w + sin * h) / 2, Y(image.AbsoluteY + (sin * w + cos * h) / 2));
            var stato = Pagina.Save();
            Pagina.RotateAtTransform(-image.RotationDegrees, centro);
            Pagina.DrawImage(XImage.FromStream(new MemoryStream(image.Dati)), centro.X - w / 2, centro.Y - h / 2, w, h);
            Pagina.Restore(stato);
        }
    }
}
