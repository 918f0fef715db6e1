/*
 * Draws an axis-aligned rectangle on a report page, filled or not, and mirrors its settings into
 * an XML element. The XML constructor reads Width, Height, BackgroundColor, BorderColor,
 * BorderSize and Fill, each with its own fallback, and _synchronize then writes all of them back
 * so the element is complete. PrintMe builds a pen from the border size and colours and passes
 * point-converted millimetre values to FromTopDrawRectangle. The inherited X/Y values are the
 * top-left corner.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using iTextSharp.text.xml;

namespace OpenReports
{    
    public class Rectangle : PrintableItem
    {
        private float _height = 0;

        private float _width = 0;

        private Color _borderColor = Color.Black;

        /// <summary>
        /// Used only when _fill is true; otherwise the pen keeps its transparent background and the
        /// fill is painted at zero opacity.
        /// </summary>
        private Color _backgroundColor = Color.Black;

        private float _borderSize = 1;

        private bool _fill = false;

        public Rectangle(string id)
            : base(id)
        {           
            
        }

        public Rectangle(XElement rectangle) : base(rectangle)
        {
            

            try
            {
                _width = Convert.ToSingle(rectangle.Attribute("Width").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _width = 0;
            }

            try
            {
                _height = Convert.ToSingle(rectangle.Attribute("Height").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _height = 0;
            }

            try
            {
                _backgroundColor = rectangle.Attribute("BackgroundColor").Value.ConvertToColor();
            }
            catch (Exception ex)
            {
                _backgroundColor = Color.Black;
            }

            try
            {
                _borderColor = rectangle.Attribute("BorderColor").Value.ConvertToColor();
            }
            catch (Exception ex)
            {
                _borderColor = Color.Black;
            }

            try
            {
                _borderSize = Convert.ToSingle(rectangle.Attribute("BorderSize").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _borderSize = 1;
            }

            try
            {
                // Convert.ToBoolean accepts "true" and "false" in any letter case; any other text,
                // or a missing attribute, leaves the rectangle unfilled.
                _fill = Convert.ToBoolean(rectangle.Attribute("Fill").Value);
            }
            catch (Exception ex)
            {
                _fill = false;
            }

            _synchronize();
            
        }

        //La coordinata X si riferisce al punto superiore sinistro del rettangolo

        public float Height
        {
            // Setters change only the field; the XML element shows the new value only after
            // _synchronize runs again.
            get { return _height; }
            set { _height = value; }
        }

        //La coordinata X si riferisce al punto superiore sinistro del rettangolo

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        public float BorderSize
        {
            get { return _borderSize; }
            set { _borderSize = value; }
        }

        public bool Fill
        {
            get { return _fill; }
            set { _fill = value; }
        }        

        protected override void _synchronize()
        {
            base._synchronize();
           
            
            // Colours are stored as #AARRGGBB, the nine-character form ConvertToColor reads back.
            // Floats and bools are written with XAttribute's invariant formatting, so reloading
            // through the XML constructor gives the same values.
            _element.SetAttributeValue("BorderColor", _borderColor.ConvertToARGBString());
            _element.SetAttributeValue("BorderSize", _borderSize);
            _element.SetAttributeValue("BackgroundColor", _backgroundColor.ConvertToARGBString());
            _element.SetAttributeValue("Fill", _fill);
            _element.SetAttributeValue("Height", _height);
            _element.SetAttributeValue("Width", _width);
        }

        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.Rectangle;
            }
        }

        public override void PrintMe(PdfContentByte cb)
        {
            iTextPen p = new iTextPen(_borderSize);
            p.SetForeground(_borderColor);
            // Without this, the pen's default Transparent background has alpha 0, which
            // FromTopDrawRectangle turns into a fill opacity of 0, so only the border shows.
            if (_fill)
            {
                p.SetBackground(_backgroundColor);
            }           

            cb.FromTopDrawRectangle(p, _x.MillimetersToPoint(), _y.MillimetersToPoint(), _width.MillimetersToPoint(), _height.MillimetersToPoint());
        }
    }
}
