// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using PdfSharp.Drawing;

namespace iTextSharp.text
{
    /// <summary>
    /// Carattere: nome (registrato in FontFactory o standard), corpo in punti, stile e colore
    /// </summary>
    public class Font
    {
        public const int UNDEFINED = -1;
        public const int BOLD = 1;
        public const int ITALIC = 2;
        public const int UNDERLINE = 4;
        public const int STRIKETHRU = 8;

        internal readonly string Nome;
        internal readonly float Size;
        private int _stile = UNDEFINED;

        internal Font(string nome, float size)
        {
            Nome = nome;
            Size = size;
        }

        public BaseColor Color { get; set; } = new BaseColor(0, 0, 0);

        /// <summary>
        /// UNDEFINED azzera lo stile, gli altri stili si sommano
        /// </summary>
        public void SetStyle(int style)
        {
            _stile = style == UNDEFINED ? UNDEFINED : (_stile == UNDEFINED ? 0 : _stile) | style;
        }

        /// <summary>
        /// Interlinea: multiplo del corpo
        /// </summary>
        public float GetCalculatedLeading(float multipliedLeading)
        {
            return multipliedLeading * Size;
        }

        internal XFont XFont()
        {
            var stile = XFontStyleEx.Regular;
            if (_stile != UNDEFINED)
            {
                if ((_stile & BOLD) != 0) stile |= XFontStyleEx.Bold;
                if ((_stile & ITALIC) != 0) stile |= XFontStyleEx.Italic;
                if ((_stile & UNDERLINE) != 0) stile |= XFontStyleEx.Underline;
                if ((_stile & STRIKETHRU) != 0) stile |= XFontStyleEx.Strikeout;
            }
            return new XFont(Nome, Size, stile);
        }
    }

    public class BaseColor
    {
        public BaseColor(int red, int green, int blue, int alpha = 255)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        public int R { get; }
        public int G { get; }
        public int B { get; }
        internal int A { get; }
    }

    public class Phrase
    {
        internal readonly string Testo;
        internal readonly Font Font;

        public Phrase(string str, Font font)
        {
            Testo = str;
            Font = font;
        }
    }
}
