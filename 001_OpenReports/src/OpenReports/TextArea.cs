/*
 * A block of text with a box, font, point size, style words, colour and alignment. The XML
 * constructor reads each attribute in its own try block with a per-field fallback, much like
 * Ellipse but with different defaults. A missing width becomes 210, a missing height takes the
 * size, and a missing font becomes empty. _synchronize writes every field back, including format
 * flags as space-separated enum names. PrintMe builds an iTextSharp font from the font name, size,
 * style words and colour, then draws the text into the box converted to points.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace OpenReports
{
    public class TextArea : PrintableItem
    {
        /// <summary>
        /// Holds the enum's default value when created by id; the XML constructor falls back to
        /// Left.
        /// </summary>
        private TextAlignment _horizontalAlign;
        private float _height = 0;
        private float _width = 0;
        private System.Drawing.Color _color = System.Drawing.Color.Black;
        private string _binding = "";
        private string _text = "";
        private System.Drawing.StringFormatFlags _formatFlags = 0;
        private System.Drawing.StringTrimming _trimming = System.Drawing.StringTrimming.Word;
        private string _format = "{0}";
        private List<string> _fontStyle = new List<string>();
        /// <summary>
        /// The XML constructor replaces this with "" when Font is absent, which lets a cover's
        /// DefaultFont fill it in at print time.
        /// </summary>
        private string _font = "Helvetica";
        private float _size = 12;

        public TextArea(string id)
            : base(id)
        {
        }
        public TextArea(XElement textarea)
            : base(textarea)
        {

            try
            {
                _width = Convert.ToSingle(textarea.Attribute("Width").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _width = 210;
            }
            // Size is parsed before Height because Height's fallback uses it. For example,
            // Size="14" with no Height gives a height of 14.
            try
            {
                _size = Convert.ToSingle(textarea.Attribute("Size").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _size = 12;
            }

            try
            {
                _height = Convert.ToSingle(textarea.Attribute("Height").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _height = _size;
            }

            try
            {
                _horizontalAlign = (TextAlignment)Enum.Parse(typeof(TextAlignment), textarea.Attribute("TextAlign").Value);
            }
            catch (Exception)
            {
                _horizontalAlign = TextAlignment.Left;
            }
            try
            {
                _format = textarea.Attribute("Format").Value;
            }
            catch (Exception)
            {
                _format = "{0}";
            }

            try
            {
                // XElement.Value joins the text of the element and all its descendants.
                _text = textarea.Value;
            }
            catch (Exception)
            {
                _text = "{0}";
            }
            try
            {
                _binding = textarea.Attribute("Binding").Value;
            }
            catch (Exception)
            {
                _binding = "";
            }

            try
            {
                _font = textarea.Attribute("Font").Value;
            }
            catch (Exception)
            {
                // Left empty rather than "Helvetica" so a cover's DefaultFont can be substituted
                // at print time.
                _font = "";
            }


            try
            {
                _color = Utility.ConvertToColor(textarea.Attribute("Color").Value);
            }
            catch (Exception)
            {
                _color = System.Drawing.Color.Black;
            }
            try
            {
                _trimming = (System.Drawing.StringTrimming)Enum.Parse(typeof(System.Drawing.StringTrimming), textarea.Attribute("Trimming").Value);
            }
            catch (Exception)
            {
                _trimming = System.Drawing.StringTrimming.Word;
            }
            try
            {
                // Split on single spaces, so "Bold Italic" yields two words; PrintMe matches them
                // case-sensitively.
                _fontStyle = textarea.Attribute("FontStyle").Value.Split(' ').ToList();
            }
            catch (Exception)
            {
                _fontStyle = new List<string>();
            }
            try
            {
                // Each name is OR-ed into _formatFlags. Any unknown name throws and resets every
                // flag to 0, including flags already parsed. A doubled space yields an empty
                // string, which also throws and resets the flags.
                List<string> strFlags = textarea.Attribute("FormatFlags").Value.Split(' ').ToList();
                foreach (string flagString in strFlags)
                {
                    _formatFlags |= (System.Drawing.StringFormatFlags)Enum.Parse(typeof(System.Drawing.StringFormatFlags), flagString);
                }
            }
            catch (Exception)
            {
                _formatFlags = 0;
            }
        }

        public float Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        public float Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        public System.Drawing.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
        public string Binding { get { return _binding; } }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public System.Drawing.StringFormatFlags FormatFlags
        {
            get
            {
                return _formatFlags;
            }
            set
            {
                _formatFlags = value;
            }
        }
        public System.Drawing.StringTrimming Trimming
        {
            get
            {
                return _trimming;
            }
            set
            {
                _trimming = value;
            }
        }
        public string Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
            }
        }
        public List<string> FontStyle
        {
            get
            {
                return _fontStyle;
            }
            set
            {
                _fontStyle = value;
            }
        }
        public string Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
        public float Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }
        public TextAlignment HorizontalAlign
        {
            get
            {
                return _horizontalAlign;
            }
            set
            {
                _horizontalAlign = value;
            }
        }

        protected override void _synchronize()
        {
            base._synchronize();
            _element.SetAttributeValue("TextAlign", Enum.GetName(typeof(TextAlignment), _horizontalAlign));
            string txtFlags = "";
            // Every defined flag fully contained in _formatFlags is named, in Enum.GetValues value
            // order. For example, NoWrap|DirectionVertical comes out as "DirectionVertical
            // NoWrap", which the constructor parses back.
            foreach (int flag in Enum.GetValues(typeof(System.Drawing.StringFormatFlags)))
            {
                if ((_formatFlags & (System.Drawing.StringFormatFlags)flag) == (System.Drawing.StringFormatFlags)flag)
                {
                    txtFlags += Enum.GetName(typeof(System.Drawing.StringFormatFlags), flag) + " ";
                }
            }
            txtFlags = txtFlags.Trim();
            _element.SetAttributeValue("FormatFlags", txtFlags);
            _element.SetAttributeValue("FontStyle", Utility.Serialize(_fontStyle, ' '));
            // The enum is written by name, which Enum.Parse in the constructor accepts.
            _element.SetAttributeValue("Trimming", _trimming);
            _element.SetAttributeValue("Color", Utility.ConvertToARGBString(_color));
            _element.SetAttributeValue("Font", _font);
            _element.SetAttributeValue("Binding", _binding);
            _element.SetAttributeValue("Format", _format);
            // SetValue replaces the element's content with the text.
            _element.SetValue(_text);
            _element.SetAttributeValue("Size", _size);
            _element.SetAttributeValue("Height", _height);
            _element.SetAttributeValue("Width", _width);
            _element.SetAttributeValue("Binding", _binding);
        }
        public override void PrintMe(PdfContentByte cb)
        {
            // The font name is lower-cased before lookup, and the font is requested with WinAnsi
            // encoding, embedding on and the given point size.
            iTextSharp.text.Font drawFont = FontFactory.GetFont(_font.ToLower(), FontFactory.WINANSI, true, _size);
            int lhalign = 0;
            switch (_horizontalAlign)
            {
                case TextAlignment.Center:
                    lhalign = Element.ALIGN_CENTER;
                    break;
                case TextAlignment.Left:
                    lhalign = Element.ALIGN_LEFT;
                    break;
                case TextAlignment.Right:
                    lhalign = Element.ALIGN_RIGHT;
                    break;
                case TextAlignment.Justified:
                    lhalign = Element.ALIGN_JUSTIFIED;
                    break;
            }

            // The style is built from scratch. Only the exact words Bold, Italic, Underline and
            // Strikeout count, and any other word is ignored. An empty list gives 0, which is
            // normal.
            drawFont.SetStyle(iTextSharp.text.Font.UNDEFINED);
            int style = 0;
            if (_fontStyle.Contains("Bold"))
            {
                style |= iTextSharp.text.Font.BOLD;
            }
            if (_fontStyle.Contains("Italic"))
            {
                style |= iTextSharp.text.Font.ITALIC;
            }
            if (_fontStyle.Contains("Underline"))
            {
                style |= iTextSharp.text.Font.UNDERLINE;
            }
            if (_fontStyle.Contains("Strikeout"))
            {
                style |= iTextSharp.text.Font.STRIKETHRU;
            }
            drawFont.SetStyle(style);
            // Alpha is passed through, so ARGB colours keep their transparency.
            drawFont.Color = new BaseColor(_color.R, _color.G, _color.B, _color.A);
            // The X, Y, Width and Height properties are converted from millimetres to points, and
            // the alignment uses the iTextSharp constant chosen above.
            cb.FromTopDrawText(_text, drawFont, Utility.MillimetersToPoint(X), Utility.MillimetersToPoint(Y), Utility.MillimetersToPoint(Width), Utility.MillimetersToPoint(Height), lhalign);
        }
        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.TextArea;
            }
        }
    }
}
