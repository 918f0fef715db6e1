/*
 * Shared helpers for the report items: colour parsing and formatting for XML attributes,
 * XML-to-string output, millimetre-to-point scaling for drawing, list joining, and building items
 * from an XML container. ConvertToColor and ConvertToARGBString form the round trip used by each
 * shown item's constructor and _synchronize. GetPrintableItems turns each child element into a
 * concrete item, whose own constructor then parses its attributes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using iTextSharp.text;


namespace OpenReports
{
    public static class Utility
    {

        /// <summary>
        /// Accepts #RGB, #RRGGBB or #AARRGGBB. In the three-digit form each digit is doubled, so
        /// #F80 becomes opaque A 255, R 255, G 136, B 0. Any other length after the # gives opaque
        /// black. A string that does not start with #, or that holds non-hex digits, throws
        /// ArgumentException; an empty one throws ArgumentNullException.
        /// </summary>
        public static Color ConvertToColor(this string color)
        {
            // Trimming happens before the length switch, so surrounding spaces do not change which
            // format is chosen.
            color = color.Trim();
            int a, r, g, b;
            if (color.Length > 0)
            {
                if (color.Substring(0, 1) != "#")
                {
                    throw new ArgumentException("Color format is not supported!");
                }
                try
                {
                    switch (color.Length)
                    {
                        case 4:
                            a = byte.Parse("FF", System.Globalization.NumberStyles.HexNumber);
                            r = byte.Parse(color.Substring(1, 1) + color.Substring(1, 1), System.Globalization.NumberStyles.HexNumber);
                            g = byte.Parse(color.Substring(2, 1) + color.Substring(2, 1), System.Globalization.NumberStyles.HexNumber);
                            b = byte.Parse(color.Substring(3, 1) + color.Substring(3, 1), System.Globalization.NumberStyles.HexNumber);
                            break;
                        case 7:
                            a = byte.Parse("FF", System.Globalization.NumberStyles.HexNumber);
                            r = byte.Parse(color.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            g = byte.Parse(color.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                            b = byte.Parse(color.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                            break;
                        case 9:
                            a = byte.Parse(color.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            r = byte.Parse(color.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                            g = byte.Parse(color.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                            b = byte.Parse(color.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
                            break;
                        default:
                            b = 0; r = 0; g = 0; a = byte.Parse("FF", System.Globalization.NumberStyles.HexNumber);
                            break;
                    }
                    return Color.FromArgb(a, r, g, b);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Color format is not supported!");
                }
            }
            else
            {
                throw new ArgumentNullException("Color format is not supported!");
            }
        }

        /// <summary>
        /// Always yields nine characters, #AARRGGBB in upper-case hex; for example, Color.Red gives
        /// #FFFF0000, which the nine-character case of ConvertToColor parses back exactly.
        /// </summary>
        public static string ConvertToARGBString(this Color color)
        {
            string str = "#";
            str += color.A.ToString("X2");
            str += color.R.ToString("X2");
            str += color.G.ToString("X2");
            str += color.B.ToString("X2");
            return str;
        }

        public static string GetXmlString(this XElement elm)
        {
            StringBuilder sb = new StringBuilder();

            //setup the xml writer and output formatting options
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;

            // The writer must be disposed before the builder is read, because disposal flushes its
            // buffered output into sb.
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                elm.WriteTo(writer);
            }

            return sb.ToString();
        }

        public static string GetXmlString(this XDocument elm)
        {
            StringBuilder sb = new StringBuilder();

            //setup the xml writer and output formatting options
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;

            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                elm.WriteTo(writer);
            }

            return sb.ToString();
        }

        /// <summary>
        /// With iTextSharp's A4 height of 842 pt, the factor is about 2.835, so 10 mm gives about
        /// 28.35 pt. The int and double overloads use the same factor.
        /// </summary>
        public static float MillimetersToPoint(this float mm)
        {
            //Conversion via un proporzione
            //             
            //  A4.height : x = 297 : mm
            //  
            //                A4.height            PageSize.A4.Height
            //  x = mm * ------------- = mm * --------------------------
            //                  297                   297  

            iTextSharp.text.Rectangle pz = PageSize.A4;
            float pfact = pz.Height / 297;
            return mm * pfact;
        }

        public static float MillimetersToPoint(this int mm)
        {
            iTextSharp.text.Rectangle pz = PageSize.A4;
            float pfact = pz.Height / 297;            
            return Convert.ToSingle(mm) * pfact;
        }

        public static float MillimetersToPoint(this double mm)
        {
            iTextSharp.text.Rectangle pz = PageSize.A4;
            float pfact = pz.Height / 297;
            return Convert.ToSingle(mm) * pfact;
        }

        /// <summary>
        /// Appends each item plus the separator, then trims separator characters from both ends:
        /// ["a","b"] with ',' gives "a,b," and then "a,b". The trim also removes separators at the
        /// start of the first item or the end of the last one, and an empty list gives "".
        /// </summary>
        public static string Serialize(this List<string> list, char separator)
        {
            string result = "";

            foreach (string str in list)
            {
                result += str + separator;
            }

            result = result.Trim(separator);

            return result;
        }

        /// <summary>
        /// Maps each child element, in document order, to the matching item type by its local name,
        /// ignoring the namespace; each item reads its own attributes. The first child with an
        /// unknown name throws FormatException, so no collection is returned. An element with no
        /// children yields an empty collection.
        /// </summary>
        public static PrintableItemCollection GetPrintableItems(XElement element)
        {
            PrintableItemCollection pic = new PrintableItemCollection();

            foreach (XElement child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "TextArea":
                        TextArea ta = new TextArea(child);
                        pic.Add(ta);
                        // Each added item is logged at Debug level with its ID.
                        Ixnelia.Logging.Logger.Instance.Log("Added Textarea with ID: " + ta.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    case "Line":
                        Line line = new Line(child);
                        pic.Add(line);
                        Ixnelia.Logging.Logger.Instance.Log("Added Line with ID: " + line.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    case "Segment":
                        Segment seg = new Segment(child);
                        pic.Add(seg);
                        Ixnelia.Logging.Logger.Instance.Log("Added Segment with ID: " + seg.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    case "Image":
                        OpenReports.Image im = new Image(child);
                        pic.Add(im);
                        Ixnelia.Logging.Logger.Instance.Log("Added Image with ID: " + im.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    case "Ellipse":
                        Ellipse eli = new Ellipse(child);
                        pic.Add(eli);
                        Ixnelia.Logging.Logger.Instance.Log("Added Ellipse with ID: " + eli.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    case "Rectangle":
                        OpenReports.Rectangle rec = new Rectangle(child);
                        pic.Add(rec);
                        Ixnelia.Logging.Logger.Instance.Log("Added Rectangle with ID: " + rec.ID, Ixnelia.Logging.LogLevel.Debug);
                        break;
                    default:
                        Ixnelia.Logging.Logger.Instance.Log("XElment is not a valid IPrintableItem", Ixnelia.Logging.LogLevel.Debug);
                        throw new FormatException("XElment is not a valid IPrintableItem");
                }
            }

            return pic;
        }


        public static void Swap(ref float a, ref float b)
        {
            float z;
            z = a;
            a = b;
            b = z;
        }
    }
}
