// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System;

namespace iTextSharp.text
{
    /// <summary>
    /// Immagine (jpeg, png, bmp) da mettere in pagina con PdfContentByte.AddImage
    /// </summary>
    public class Image : Rectangle
    {
        internal readonly byte[] Dati;
        internal float AbsoluteX, AbsoluteY, ScaledWidth, ScaledHeight;

        private Image(byte[] dati) : base(0, 0)
        {
            Dati = dati;
        }

        /// <summary>
        /// Chi chiama passa MemoryStream.GetBuffer(), con zeri in coda oltre la fine dell'immagine:
        /// un bmp dice la sua lunghezza nell'intestazione, jpeg (FFD9) e png (CRC di IEND) non finiscono con 0.
        /// </summary>
        public static Image GetInstance(byte[] imgb)
        {
            int n = imgb.Length;
            if (n > 6 && imgb[0] == 'B' && imgb[1] == 'M')
                n = Math.Min(n, BitConverter.ToInt32(imgb, 2));
            else
                while (n > 0 && imgb[n - 1] == 0)
                    n--;
            var dati = new byte[n];
            Array.Copy(imgb, dati, n);
            return new Image(dati);
        }

        /// <summary>
        /// Rotazione in senso antiorario
        /// </summary>
        public float RotationDegrees { get; set; }

        /// <summary>
        /// Angolo in basso a sinistra del riquadro dell'immagine (girata), in punti
        /// </summary>
        public void SetAbsolutePosition(float absoluteX, float absoluteY)
        {
            AbsoluteX = absoluteX;
            AbsoluteY = absoluteY;
        }

        public void ScaleAbsolute(float newWidth, float newHeight)
        {
            ScaledWidth = newWidth;
            ScaledHeight = newHeight;
        }
    }
}
