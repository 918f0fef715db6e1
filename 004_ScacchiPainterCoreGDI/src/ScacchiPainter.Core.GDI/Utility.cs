/*
 * Static helpers for the board renderer: encoding an image to bytes, rotating into an enlarged
 * bitmap, scaling, rendering per-cell decorator images, and color utilities. Board uses
 * RotateImage and ScaleToFitSize for piece images, GetCellDecoratorImage for cell decorations, and
 * getColorForGoodRead for label contrast, which relies on the weighted brightness from
 * getRGBValue. ToColor turns decorator color strings into Color values and falls back to
 * Transparent on any parse failure; Transparent then means no background fill when decorators are
 * painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ScacchiPainter.Core.GDI
{
    public static class Utility
    {
        /// <summary>
        /// Encodes the image in the given format and returns the bytes of the whole stream.
        /// </summary>
        public static byte[] imageToByteArray(System.Drawing.Image Img, System.Drawing.Imaging.ImageFormat format)
        {
            MemoryStream ms = new MemoryStream();
            Img.Save(ms, format);
            return ms.ToArray();
        }
        /// <summary>
        /// Returns a new bitmap holding the image turned clockwise by angolo degrees, sized to the
        /// rotated bounding box. A null image throws ArgumentException.
        /// </summary>
        public static Image RotateImage(ref Image image, float angolo)
        {
            if (image == null)
                throw new ArgumentException("Image");

            double W = image.Width;
            double H = image.Height;
            double radiant = angolo * Math.PI / 180;


            // Normalizes the angle into [0, 2π): -90 degrees becomes 3π/2, and 450 degrees becomes
            // π/2.
            for (; radiant < 0; radiant += (Math.PI * 2)) { }
            for (; radiant >= (Math.PI * 2); radiant -= (Math.PI * 2)) { }


            double rotatedHeight = 0;
            int W1 = 0;
            int H1 = 0;

            double H11 = 0, H12 = 0, W11 = 0, W12 = 0;


            // The bounding box is |cos|·W + |sin|·H wide and |sin|·W + |cos|·H high. The two
            // branches assign the four products so that H11 + W12 and W11 + H12 give those sums in
            // every quadrant. At 0 degrees a 57-pixel square stays 57 by 57; at 90 degrees width
            // and height are swapped.
            if (radiant >= 0.0 && radiant < (Math.PI / 2) ||
                (radiant >= (Math.PI)) && radiant < ((Math.PI * 3) / 2))
            {

                H11 = (Math.Abs(Math.Cos(radiant))) * W;
                H12 = (Math.Abs(Math.Sin(radiant))) * W;
                W11 = (Math.Abs(Math.Cos(radiant))) * H;
                W12 = (Math.Abs(Math.Sin(radiant))) * H;

            }
            else
            {

                H11 = (Math.Abs(Math.Sin(radiant))) * H;
                H12 = (Math.Abs(Math.Cos(radiant))) * H;
                W11 = (Math.Abs(Math.Sin(radiant))) * W;
                W12 = (Math.Abs(Math.Cos(radiant))) * W;

            }

            var rotatedWidth = H11 + W12;

            rotatedHeight = W11 + H12;
            // Rounded up so the rotated corners are not clipped; 57 px at 45 degrees gives 80.61,
            // which becomes 81.
            W1 = Convert.ToInt32(Math.Ceiling(rotatedWidth));
            H1 = Convert.ToInt32(Math.Ceiling(rotatedHeight));


            // new Bitmap(w, h) uses 32-bit ARGB and starts fully transparent, so the corners
            // outside the rotated image stay see-through.
            Image tempImg = new Bitmap(W1, H1);
            using (Graphics graph = Graphics.FromImage(tempImg))
            {

                #region graphic quality

                graph.CompositingMode = CompositingMode.SourceOver;
                graph.CompositingQuality = CompositingQuality.HighQuality;
                graph.SmoothingMode = SmoothingMode.HighQuality;
                graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                #endregion

                // DrawImage with three points maps the source's top-left, top-right and
                // bottom-left corners to them and derives the fourth, so each quadrant lists where
                // those corners land. At 0 degrees the points are (0,0), (W1,0) and (0,H1), which
                // gives an unrotated copy. At 90 degrees the top-left corner lands at the
                // top-right, which is a clockwise turn.
                Point[] ps;
                if (radiant >= 0.0 && radiant < (Math.PI / 2))
                {
                    ps = new Point[] { new Point(Convert.ToInt32(W12), 0),
					new Point(W1, Convert.ToInt32(H12)),
					new Point(0, Convert.ToInt32(W11))};
                }
                else if (radiant >= (Math.PI / 2) && radiant < Math.PI)
                {
                    ps = new Point[] { new Point(W1, Convert.ToInt32(H12)),
					new Point(Convert.ToInt32(H11),H1),
                    new Point(Convert.ToInt32(W12),0)};
                }
                else if (radiant >= Math.PI && radiant < ((Math.PI * 3) / 2))
                {


                    ps = new Point[] {  new Point(Convert.ToInt32(H11),H1),
                    new Point(0 , Convert.ToInt32(W11)),
                    new Point(W1 , Convert.ToInt32(H12))};


                }
                else
                {
                    ps = new Point[] { new Point(0, Convert.ToInt32(W11)),
					new Point(Convert.ToInt32(W12),0),
                    new Point(Convert.ToInt32(H11), H1)};
                }


                graph.DrawImage(image, ps);
            }


            return tempImg;
        }

        /// <summary>
        /// Renders one cell's decorators onto a new transparent bitmap of the given size: an
        /// optional background fill and an optional border, each taken from the first decorator of
        /// its type in the list. With no BackColor and no positive BorderSize, the result stays
        /// fully transparent.
        /// </summary>
        public static Image GetCellDecoratorImage(Size size, List<CellDecorator> Decorators)
        {
            Bitmap b = new Bitmap(size.Width, size.Height);

            Graphics g = Graphics.FromImage(b);

            Size newsize = new Size(b.Width, b.Height);

            float newx = 0;
            float newy = 0;

            CellDecorator decBgColor = Decorators.Where(d => d.Type == DecoratorType.BackColor).FirstOrDefault();
            Color decBgColorvalue = Color.Transparent;
            if (decBgColor != null)
            {
                decBgColorvalue = decBgColor.Value.ToColor();
            }


            CellDecorator decBorderColor = Decorators.Where(d => d.Type == DecoratorType.BorderColor).FirstOrDefault();
            Color decBorderColorvalue = Color.Transparent;
            if (decBorderColor != null)
            {
                decBorderColorvalue = decBorderColor.Value.ToColor();
            }



            CellDecorator decItalic = Decorators.Where(d => d.Type == DecoratorType.Italic).FirstOrDefault();
            if (decItalic != null)
            {
                var decItalicvalue = decItalic.Value == "true";


            }
            CellDecorator decOblique = Decorators.Where(d => d.Type == DecoratorType.Oblique).FirstOrDefault();
            if (decOblique != null)
            {
                var decObliquevalue = decOblique.Value == "true";


            }
            CellDecorator decBold = Decorators.Where(d => d.Type == DecoratorType.Bold).FirstOrDefault();
            if (decBold != null)
            {
                var decBoldvalue = decBold.Value == "true";
            }
            CellDecorator decUnderline = Decorators.Where(d => d.Type == DecoratorType.Underline).FirstOrDefault();
            if (decUnderline != null)
            {
                var decUnderlinevalue = decUnderline.Value == "true";
            }
            CellDecorator decBorderDashStyle = Decorators.Where(d => d.Type == DecoratorType.BorderStyle).FirstOrDefault();
            DashStyle decBorderDashStylevalue = DashStyle.Solid;
            if (decBorderDashStyle != null)
            {
                // The value must be a DashStyle member name such as Dash or Dot; Enum.Parse throws
                // on anything else.
                decBorderDashStylevalue = (DashStyle)Enum.Parse(typeof(DashStyle), decBorderDashStyle.Value);
            }
            CellDecorator decBorderWidth = Decorators.Where(d => d.Type == DecoratorType.BorderSize).FirstOrDefault();
            float decBorderWidthvalue = 0;
            if (decBorderWidth != null)
            {
                // An unparsable size leaves the value at 0, which means no border is drawn.
                float.TryParse(decBorderWidth.Value, out decBorderWidthvalue);
            }

            //fill cell
            if (decBgColorvalue != Color.Transparent)
            {
                using (Brush brush = new SolidBrush(decBgColorvalue)) g.FillRectangle(brush, newx, newy, newsize.Width, newsize.Height);
            }

            //draw line
            if (decBorderWidthvalue > 0)
            {

                // BorderSize is a percentage of the cell width, so 5 on a 66-pixel cell gives 3.3
                // px. The rectangle is inset by half the line width so the stroke stays inside the
                // bitmap. Without a BorderColor decorator the pen color is Transparent.
                float linewidth = newsize.Width * (decBorderWidthvalue / 100);

                Pen p = new Pen(decBorderColorvalue, linewidth);

                p.DashStyle = decBorderDashStylevalue;
                g.DrawRectangle(p, newx + (linewidth / 2), newy + (linewidth / 2), newsize.Width - linewidth, newsize.Height - linewidth);
                p.Dispose();

            }


            g.Save();
            g.Dispose();
            return b;
        }

        /// <summary>
        /// Stretches the image to the exact size truncated to whole pixels, e.g. 57.39 becomes 57.
        /// The aspect ratio is not kept, and the caller owns both images.
        /// </summary>
        internal static Image ScaleToFitSize(Image image,SizeF CellSize )
        {
            
            
            return new Bitmap(image, (int)CellSize.Width, (int)CellSize.Height);
        }

        /// <summary>
        /// Chooses the text color by brightness. The threshold is half of white's weighted value:
        /// 255 × 1000 / 2 = 127500. LightGray (211, 211, 211) scores 211000, above the threshold,
        /// so dark text is returned; black scores 0, so light text is returned.
        /// </summary>
        public static Color getColorForGoodRead(Color bg_color, Color TextDark, Color TextLight)
        {
            if (bg_color.getRGBValue() <= Color.White.getRGBValue() / 2)
            {
                return TextLight;
            }
            else
            {
                return TextDark;
            }
        }

        /// <summary>
        /// The weights sum to 1000, so results range from 0 for black to 255000 for white.
        /// </summary>
        public static long getRGBValue(this Color colore)
        {
            // perceived brightness: green weighs more than red, blue less
            return (colore.R * 299) + (colore.G * 587) + (colore.B * 114);
        }
        /// <summary>
        /// Parses a color string. Any # at either end is trimmed. A string with any non-hex
        /// character goes to ColorTranslator.FromHtml, e.g. a name like Red. Three hex digits are
        /// doubled, so "f80" becomes "ff8800". Six digits are read as red, green and blue pairs,
        /// and any other length goes to FromHtml. Any exception yields Transparent, which callers
        /// treat as no color.
        /// </summary>
        public static Color ToColor(this string HtmlFormat)
        {
            try
            {
                HtmlFormat = HtmlFormat.Trim('#');

                if (!HtmlFormat.All(Uri.IsHexDigit))
                {
                    return ColorTranslator.FromHtml(HtmlFormat);
                }
                if (HtmlFormat.Length == 3)
                {
                    var ch = HtmlFormat.ToCharArray();
                    HtmlFormat = "";
                    foreach (char c in ch)
                    {
                        HtmlFormat += new string(c, 2);
                    }

                }
                if (HtmlFormat.Length == 6)
                {

                    int Red = int.Parse(HtmlFormat.Substring(0, 2), NumberStyles.HexNumber);
                    int Green = int.Parse(HtmlFormat.Substring(2, 2), NumberStyles.HexNumber);
                    int Blue = int.Parse(HtmlFormat.Substring(4, 2), NumberStyles.HexNumber);
                    return Color.FromArgb(Red, Green, Blue);
                }
                else
                {
                    return ColorTranslator.FromHtml(HtmlFormat);
                }
            }
            catch
            {
                return Color.Transparent;
            }
        }

    }
}
