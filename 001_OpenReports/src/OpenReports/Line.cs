/*
 * Draws a straight line between two points on a report page and keeps its settings in an XML
 * element. The XML constructor reads X1, Y1, Color and PenSize, and falls back to a default for
 * each value that is missing or cannot be parsed. It then calls _synchronize so the element holds
 * every attribute in normalised form. PrintMe converts the inherited start point and the X1/Y1 end
 * point from millimetres to points and passes them to FromTopDrawLine, together with a pen built
 * from the colour and pen size.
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
    public class Line : PrintableItem
    {
        /// <summary>
        /// End point in millimetres, measured from the page's top-left like the inherited start
        /// coordinates; it defaults to the origin.
        /// </summary>
        private float _x1 = 0, _y1 = 0;

        private float _penSize = 1;

        private Color _color = Color.Black;

        public Line(string id) : base(id)
        {           
            
        }

        public Line(XElement line) : base(line)
        {
            // Each attribute is read in its own try block, so one missing or malformed attribute
            // resets only that value. A missing attribute makes Attribute return null, so .Value
            // throws. InvariantCulture makes "12.5" parse the same way on any machine.
            try
            {
                _x1 = Convert.ToSingle(line.Attribute("X1").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _x1 = 0;
            }

            try
            {
                _y1 = Convert.ToSingle(line.Attribute("Y1").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _y1 = 0;
            }

            try
            {
                _color = line.Attribute("Color").Value.ConvertToColor();
            }
            catch (Exception ex)
            {
                _color = Color.Black;
            }

            try
            {
                _penSize = Convert.ToSingle(line.Attribute("PenSize").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _penSize = 1;
            }   

            _synchronize();
        }

        //La coordinata X si riferisce al punto iniziale della linea

        public float X1
        {
            get { return _x1; }
            set { _x1 = value; }
        }

        public float Y1
        {
            get { return _y1; }
            set { _y1 = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public float PenSize
        {
            get { return _penSize; }
            set { _penSize = value; }
        }        

        protected override void _synchronize()
        {
            base._synchronize();
            
            _element.SetAttributeValue("Color", _color.ConvertToARGBString());
            _element.SetAttributeValue("PenSize", _penSize);
            _element.SetAttributeValue("X1", _x1);
            _element.SetAttributeValue("Y1", _y1);
        }

        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.Line;
            }
        }

        public override void PrintMe(PdfContentByte cb)
        {           
            iTextPen p = new iTextPen(_penSize);
            p.SetForeground(_color);
            cb.FromTopDrawLine(p, _x.MillimetersToPoint(), _y.MillimetersToPoint(), _x1.MillimetersToPoint(), _y1.MillimetersToPoint());
            
        }
    }
}
