// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
namespace iTextSharp.text
{
    /// <summary>
    /// Rettangolo in punti con l'angolo in basso a sinistra nell'origine
    /// </summary>
    public class Rectangle
    {
        public Rectangle(float urx, float ury)
        {
            Width = urx;
            Height = ury;
        }

        public float Width { get; }
        public float Height { get; }

        /// <summary>
        /// Lo stesso rettangolo girato di 90 gradi
        /// </summary>
        public Rectangle Rotate()
        {
            // Swaps the sides only; iTextSharp also adds 90 to the rotation.
            return new Rectangle(Height, Width);
        }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public static class Element
    {
        public const int ALIGN_LEFT = 0;
        public const int ALIGN_CENTER = 1;
        public const int ALIGN_RIGHT = 2;
        public const int ALIGN_JUSTIFIED = 3;
    }
}
