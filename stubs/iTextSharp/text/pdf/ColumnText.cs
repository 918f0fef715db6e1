// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Drawing;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// Testo in una colonna: a capo sulle parole e sui '\n', riga per riga dall'alto, allineato,
    /// finché le righe stanno sopra il fondo della colonna
    /// </summary>
    public class ColumnText
    {
        public const int NO_MORE_TEXT = 1;
        public const int NO_MORE_COLUMN = 2;

        private readonly PdfContentByte _canvas;
        private Phrase _frase;
        private float _llx, _lly, _urx, _ury, _interlinea;
        private int _allineamento;

        public ColumnText(PdfContentByte canvas)
        {
            _canvas = canvas;
        }

        public void SetSimpleColumn(Phrase phrase, float llx, float lly, float urx, float ury, float leading, int alignment)
        {
            _frase = phrase;
            _llx = llx;
            _lly = lly;
            _urx = urx;
            _ury = ury;
            _interlinea = leading;
            _allineamento = alignment;
        }

        /// <summary>
        /// Go keeps no record of what it has written, so each call draws the whole phrase again
        /// from its first line. In iTextSharp, the text left after NO_MORE_COLUMN stays in the
        /// ColumnText, and a later Go continues it in a new column.
        /// </summary>
        public int Go()
        {
            var g = _canvas.Pagina;
            var font = _frase.Font.XFont();
            var pennello = new XSolidBrush(PdfContentByte.Colore(_frase.Font.Color, 1));
            double larghezza = _urx - _llx, y = _ury - _interlinea;

            // scrive una riga sulla linea di base y; false quando la riga non sta più nella colonna
            bool Scrivi(List<string> parole, bool ultima)
            {
                if (y < _lly)
                    return false;
                string riga = string.Join(" ", parole);
                if (_allineamento == Element.ALIGN_JUSTIFIED && !ultima && parole.Count > 1)
                {
                    double spazio = (larghezza - parole.Sum(p => g.MeasureString(p, font).Width)) / (parole.Count - 1), x = _llx;
                    foreach (string p in parole)
                    {
                        g.DrawString(p, font, pennello, x, _canvas.Y(y), XStringFormats.BaseLineLeft);
                        x += g.MeasureString(p, font).Width + spazio;
                    }
                }
                else
                {
                    double libero = larghezza - g.MeasureString(riga, font).Width;
                    double x = _allineamento == Element.ALIGN_RIGHT ? _llx + libero : _allineamento == Element.ALIGN_CENTER ? _llx + libero / 2 : _llx;
                    g.DrawString(riga, font, pennello, x, _canvas.Y(y), XStringFormats.BaseLineLeft);
                }
                y -= _interlinea;
                return true;
            }

            foreach (string paragrafo in (_frase.Testo ?? "").Replace("\r", "").Split('\n'))
            {
                var parole = new List<string>();
                foreach (string parola in paragrafo.Split(' '))
                {
                    parole.Add(parola);
                    if (parole.Count > 1 && g.MeasureString(string.Join(" ", parole), font).Width > larghezza)
                    {
                        parole.RemoveAt(parole.Count - 1);
                        if (!Scrivi(parole, false))
                            return NO_MORE_COLUMN;
                        parole = new List<string> { parola };
                    }
                }
                if (!Scrivi(parole, true))
                    return NO_MORE_COLUMN;
            }
            return NO_MORE_TEXT;
        }
    }
}
