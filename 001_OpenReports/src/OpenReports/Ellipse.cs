/*
 * Describes an ellipse by the base class position plus width and height, a border colour and size,
 * and an optional fill colour. The XML constructor reads each attribute in its own try block. A
 * missing attribute (NullReferenceException on .Value) or an unparseable one falls back to that
 * field's default, so a partial element still loads. _synchronize writes every field back onto the
 * element inherited from PrintableItem. PrintMe converts millimetre geometry to points before
 * drawing.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Drawing;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace OpenReports
{
    public class Ellipse : PrintableItem
    {
        private float _height = 0;
        private float _width = 0;

        private Color _borderColor = Color.Black;
        /// <summary>
        /// Used only when _fill is true; otherwise the ellipse is drawn as an outline.
        /// </summary>
        private Color _backgroundColor = Color.Black;
        private float _borderSize = 1;
        private bool _fill = false;

        public Ellipse(string id)
            : base(id)
        {

        }
        /// <summary>
        /// The base constructor reads the shared attributes before these. Numbers are parsed with
        /// the invariant culture, so "12.5" works on any locale, while "12,5" fails and falls back
        /// to 0.
        /// </summary>
        public Ellipse(XElement ellipse)
            : base(ellipse)
        {
            try
            {
                _width = Convert.ToSingle(ellipse.Attribute("Width").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _width = 0;
            }
            try
            {
                _height = Convert.ToSingle(ellipse.Attribute("Height").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _height = 0;
            }

            try
            {
                _backgroundColor = Utility.ConvertToColor(ellipse.Attribute("BackgroundColor").Value);
            }
            catch (Exception)
            {
                _backgroundColor = Color.Black;
            }

            try
            {
                _borderColor = Utility.ConvertToColor(ellipse.Attribute("BorderColor").Value);
            }
            catch (Exception)
            {
                _borderColor = Color.Black;
            }
            try
            {
                _borderSize = Convert.ToSingle(ellipse.Attribute("BorderSize").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                _borderSize = 1;
            }


            try
            {
                _fill = Convert.ToBoolean(ellipse.Attribute("Fill").Value);
            }
            catch (Exception)
            {
                _fill = false;
            }
            // Rewrites the element so it holds the parsed values, including any defaults
            // substituted for bad attributes.
            _synchronize();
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
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
            }
        }
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor = value;
            }
        }
        public float BorderSize
        {
            get
            {
                return _borderSize;
            }
            set
            {
                _borderSize = value;
            }
        }
        public bool Fill
        {
            get
            {
                return _fill;
            }
            set
            {
                _fill = value;
            }
        }
        /// <summary>
        /// Shared attributes are written first by the base. Colours go out as ARGB strings that
        /// Utility.ConvertToColor reads back. Float values are formatted invariantly by XAttribute,
        /// so they round-trip through the invariant parsing in the constructor.
        /// </summary>
        protected override void _synchronize()
        {
            base._synchronize();
            _element.SetAttributeValue("BorderColor", Utility.ConvertToARGBString(_borderColor));
            _element.SetAttributeValue("BorderSize", _borderSize);
            _element.SetAttributeValue("BackgroundColor", Utility.ConvertToARGBString(_backgroundColor));
            _element.SetAttributeValue("Fill", _fill);
            _element.SetAttributeValue("Height", _height);
            _element.SetAttributeValue("Width", _width);
        }

        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.Ellipse;
            }
        }

        /// <summary>
        /// The border is always stroked with _borderSize and _borderColor. The background is set
        /// only when filling. _x and _y come from the base class.
        /// </summary>
        public override void PrintMe(PdfContentByte cb)
        {
            iTextPen pen = new iTextPen(_borderSize);
            pen.SetForeground(_borderColor);
            if (_fill)
            {
                pen.SetBackground(_backgroundColor);
            }
            cb.FromTopDrawEllipse(pen, Utility.MillimetersToPoint(_x), Utility.MillimetersToPoint(_y), Utility.MillimetersToPoint(_width), Utility.MillimetersToPoint(_height));
        }
    }
}
