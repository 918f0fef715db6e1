/*
 * Drawing helpers that let report items place shapes, text and images from a top-left origin,
 * while PDF content uses a bottom-left origin. iTextPen carries the stroke colour, fill colour and
 * line width. Each shape helper copies the pen's RGB into the fill and stroke colours, turns its
 * alpha into opacities through a PdfGState, flips y against the document's page height, paints,
 * and restores the graphics state. Callers pass values already converted to points.
 */
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace iTextSharp.text
{
    /// <summary>    /// 
    /// Classe che hanno il nsco di contennre 
    /// i dati per la gestione del disegno delle forme
    /// 
    /// In particolare contiene informazioni sul colore di
    /// sfondo, bordo e spessore del bordo
    /// 
    /// </summary>
    public class iTextPen
    {
        private System.Drawing.Color _foreground;

        public System.Drawing.Color Foreground
        {
            get { return _foreground; }
        }

        private System.Drawing.Color _background;

        public System.Drawing.Color Background
        {
            get { return _background; }
        }

        //Si differenzia da PGSState che è riferita alal
        //scrittura

        private float _size;

        /// <summary>
        /// Line width in PDF points, passed unchanged to SetLineWidth.
        /// </summary>
        public float Size
        {
            get { return _size; }
        }

        /// <param name="size">Spessore</param>
        public iTextPen(float size)
        {
            // The background starts as Transparent (alpha 0), so a shape drawn with this pen gets
            // an invisible fill until SetBackground is called.
            _size = size;
            _background = System.Drawing.Color.Transparent;
            _foreground = System.Drawing.Color.Black;
        }

        public iTextPen(float size, int r, int g, int b, int alpha)
        {
            _size = size;
            _background = System.Drawing.Color.Transparent;
            _foreground = System.Drawing.Color.FromArgb(alpha, r, g, b);
        }

        /// <summary>
        /// This overload and every other r, g, b form without an alpha value produce opaque colours
        /// (alpha 255).
        /// </summary>
        public iTextPen(float size, int r, int g, int b)
        {
            _size = size;
            _background = System.Drawing.Color.Transparent;
            _foreground = System.Drawing.Color.FromArgb(r, g, b);
        }

        public void SetForeground(int r, int g, int b, int alpha)
        {
            _foreground = System.Drawing.Color.FromArgb(alpha, r, g, b);
        }

        public void SetForeground(int r, int g, int b)
        {
            _foreground = System.Drawing.Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// BaseColor's alpha is not carried over, so the resulting colour is opaque.
        /// </summary>
        public void SetForeground(BaseColor color)
        {
            _foreground = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
        }

        public void SetForeground(System.Drawing.Color color)
        {
            _foreground = color;
        }

        public void SetBackground(int r, int g, int b, int alpha)
        {
            _background = System.Drawing.Color.FromArgb(alpha, r, g, b);
        }

        public void SetBackground(int r, int g, int b)
        {
            _background = System.Drawing.Color.FromArgb(r, g, b);
        }

        public void SetBackground(BaseColor color)
        {
            _background = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
        }

        public void SetBackground(System.Drawing.Color color)
        {
            _background = color;
        }
    }

    public static class iTextExtensions
    {
        /// <summary>
        /// Extension che usa di default la pen per disegnare 
        /// il rettangolo; Le coordinate x e y si riferiscono all'angolo
        /// in alto a sinistra della figura che si vuole disegnare
        /// </summary>
        public static void FromTopDrawRectangle(
            this PdfContentByte cb,            
            iTextPen pen,
            float x, float y, float width, float height)
        {
            //iTextSharp.text.Rectangle vuole le coordinate nel sistema
            //scritto i bottom, quindi y in questo caso diventa
            //y-height
            float newX = x;
            // PDF y grows upward from the bottom, so the lower-left corner is page height minus
            // the top distance minus the height: on an 842 pt page, y = 100 and height = 50 give
            // 692.
            float newY = cb.PdfDocument.PageSize.Height - y - height;
            float w = width;
            float h = height;

            // SaveState and RestoreState bracket each drawing helper so the colours, line width
            // and opacities set here do not carry over to the next item drawn on the same content
            // byte.
            cb.SaveState();
            cb.SetColorFill(new BaseColor(pen.Background.R, pen.Background.G, pen.Background.B));
            cb.SetColorStroke(new BaseColor(pen.Foreground.R, pen.Foreground.G, pen.Foreground.B));
            cb.Rectangle(newX, newY, w, h);

            PdfGState gs = new PdfGState();
            // BaseColor is built from R, G and B only, so transparency is applied separately.
            // Alpha 128 becomes an opacity of about 0.5, and a Transparent background gives a fill
            // opacity of 0.
            gs.FillOpacity = pen.Background.A / 255f;
            gs.StrokeOpacity = pen.Foreground.A / 255f;

            cb.SetLineWidth(pen.Size);
            cb.SetGState(gs);

            // Fills and strokes the rectangle path in one operation, using the colours, width and
            // opacities set above.
            cb.FillStroke();

            cb.RestoreState();   
        }

        public static void FromTopDrawRoundRectangle(
            this PdfContentByte cb,
            iTextPen pen,
            float x, float y, float width, float height,
            float r)
        {
            //iTextSharp.text.Rectangle vuole le coordinate nel sistema
            //scritto i bottom, quindi y in questo caso diventa
            //y-height
            float newX = x;
            float newY = cb.PdfDocument.PageSize.Height - y - height;
            float w = width;
            float h = height;

            cb.SaveState();
            cb.SetColorFill(new BaseColor(pen.Background.R, pen.Background.G, pen.Background.B));
            cb.SetColorStroke(new BaseColor(pen.Foreground.R, pen.Foreground.G, pen.Foreground.B));
            // r is the corner radius, in the same point units as the box.
            cb.RoundRectangle(newX, newY, w, h, r);

            PdfGState gs = new PdfGState();
            gs.FillOpacity = pen.Background.A / 255f;
            gs.StrokeOpacity = pen.Foreground.A / 255f;

            cb.SetLineWidth(pen.Size);
            cb.SetGState(gs);

            cb.FillStroke();

            cb.RestoreState();
        }

        public static void FromTopDrawText(
            this PdfContentByte cb,
            string text,
            Font font,
            float x, float y, float width, float height,
            int alignment)
        {
            cb.SaveState();

            float llx = x;
            // ColumnText takes the box as its lower-left and upper-right corners, so both y values
            // are flipped: the bottom is page height minus y minus height, and the top is page
            // height minus y.
            float lly = cb.PdfDocument.PageSize.Height - y - height;
            float urx = llx + width;
            float ury = cb.PdfDocument.PageSize.Height - y;

            iTextSharp.text.pdf.ColumnText ct = new ColumnText(cb);            
            // Leading is computed from the font with a multiplier of 1; alignment is one of
            // iText's Element alignment constants.
            ct.SetSimpleColumn(new Phrase(text, font), llx, lly, urx, ury, font.GetCalculatedLeading(1), alignment);

            ct.Go();            

            cb.RestoreState();
        }        

        public static void FromTopDrawLine(
            this PdfContentByte cb,
            iTextPen pen,            
            float x0, float y0, float x1, float y1)
        {
            //iTextSharp.text.Rectangle vuole le coordinate nel sistema
            //scritto i bottom, quindi y in questo caso diventa
            //y-height
            float newX0 = x0 ;
            // Only y needs flipping for a line, and each end point is flipped on its own, so y0 =
            // 0 maps to the top edge of the page.
            float newY0 = cb.PdfDocument.PageSize.Height - y0;
            float newX1 = x1;
            float newY1 = cb.PdfDocument.PageSize.Height - y1;

            cb.SaveState();
            cb.SetColorFill(new BaseColor(pen.Background.R, pen.Background.G, pen.Background.B));
            cb.SetColorStroke(new BaseColor(pen.Foreground.R, pen.Foreground.G, pen.Foreground.B));
            
            PdfGState gs = new PdfGState();
            gs.FillOpacity = (float)pen.Background.A / 255;
            gs.StrokeOpacity = (float)pen.Foreground.A / 255;

            cb.SetLineWidth(pen.Size);
            cb.SetGState(gs);

            cb.MoveTo(newX0, newY0); cb.LineTo(newX1, newY1);
            cb.Stroke();

            cb.RestoreState();
        }

        public static void FromTopDrawSegment(
            this PdfContentByte cb,
            iTextPen pen,
            float x0, float y0, float lenght, float angle)
        {
            cb.SaveState();
            cb.SetColorFill(new BaseColor(pen.Background.R, pen.Background.G, pen.Background.B));
            cb.SetColorStroke(new BaseColor(pen.Foreground.R, pen.Foreground.G, pen.Foreground.B));

            PdfGState gs = new PdfGState();
            gs.FillOpacity = (float)pen.Background.A / 255;
            gs.StrokeOpacity = (float)pen.Foreground.A / 255;

            cb.SetLineWidth(pen.Size);
            cb.SetGState(gs);

            // Degrees are converted to radians, and the end point is the start plus (cos, sin)
            // times the length in PDF space. Angle 0 goes right and angle 90 goes up the page; for
            // example, length 20 at 90 ends 20 pt above the start.
            double angleRad = angle / 180d * Math.PI;
            double sin = Math.Sin(angleRad);
            double cos = Math.Cos(angleRad);

            //iTextSharp.text.Rectangle vuole le coordinate nel sistema
            //scritto i bottom, quindi y in questo caso diventa
            //y-height
            float x2 = x0;
            float y2 = cb.PdfDocument.PageSize.Height - y0;

            float x3 = x2 + Convert.ToSingle(cos) * lenght;
            float y3 = y2 + Convert.ToSingle(sin) * lenght;

            cb.MoveTo(x2, y2); cb.LineTo(x3, y3);
            cb.Stroke();          

            cb.RestoreState();
        }

        public static void FromTopDrawEllipse(
            this PdfContentByte cb,
            iTextPen pen,
            float x, float y, float width, float height)
        {
            //iTextSharp.text.Rectangle vuole le coordinate nel sistema
            //scritto i bottom, quindi y in questo caso diventa
            //y-height
            float newX = x;
            // Ellipse takes two opposite corners of the bounding box, so both the lower-left and
            // upper-right corners are computed, with y flipped as for rectangles.
            float newY = cb.PdfDocument.PageSize.Height - y - height;
            float urx = newX + width;
            float ury = cb.PdfDocument.PageSize.Height - y;

            cb.SaveState();
            cb.SetColorFill(new BaseColor(pen.Background.R, pen.Background.G, pen.Background.B));
            cb.SetColorStroke(new BaseColor(pen.Foreground.R, pen.Foreground.G, pen.Foreground.B));
            cb.Ellipse(newX, newY, urx, ury);

            PdfGState gs = new PdfGState();
            gs.FillOpacity = pen.Background.A / 255f;
            gs.StrokeOpacity = pen.Foreground.A / 255f;

            cb.SetLineWidth(pen.Size);
            cb.SetGState(gs);

            cb.FillStroke();

            cb.RestoreState();
        }

        /// <summary>
        /// Extension che disegna l'immagine, eventualmente ruotata;
        /// Le coordinate x e y si riferiscono all'angolo
        /// in alto a sinistra della figura che si vuole disegnare
        /// </summary>
        public static void FromTopDrawImage(
            this PdfContentByte cb,
            System.Drawing.Image image,
            float x, float y, float width, float height, float angle)
        {
            cb.SaveState();

            float llx = x;
            float lly = cb.PdfDocument.PageSize.Height - y;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // The System.Drawing image is re-encoded in its own format into memory so iText can
            // load it from the bytes.
            image.Save(ms, image.RawFormat);

            Image img = Image.GetInstance(ms.GetBuffer());
            img.RotationDegrees = angle;
            img.Rotate();

            //Calcoliamo le dimensioni e la posizione dell'immagine nel caso sia ruotata
            double angleRad = angle / 180d * Math.PI;
            // h and w are the height and width of the box that encloses the rotated image: for
            // width 40, height 20 and angle 90, h = 40 and w = 20.
            float h = (float)(Math.Abs(Math.Sin(angleRad)) * width + Math.Abs(Math.Cos(angleRad)) * height);
            float w = (float)(Math.Abs(Math.Cos(angleRad)) * width + Math.Abs(Math.Sin(angleRad)) * height);
            // The lower-left corner is then shifted by these differences. Continuing the example
            // with top edge T, lly becomes T minus 40, llx moves right by 10, and lly then rises
            // by 10 to T minus 30.
            lly = lly - h;
            llx = llx + (width - w) / 2;

            lly = lly - (height - h) / 2;

            img.SetAbsolutePosition(llx, lly);
            // The image is scaled to the unrotated width and height given by the caller.
            img.ScaleAbsolute(width, height);

            cb.AddImage(img);

            cb.RestoreState();
        }
    }
}
