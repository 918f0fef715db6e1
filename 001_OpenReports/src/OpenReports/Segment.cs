/*
 * Draws a straight segment from a start point, a length and an angle, and keeps those settings in
 * an XML element. The XML constructor reads Lenght, Angle, Color and PenSize with a fallback for
 * each value, then calls _synchronize so the element holds every attribute. PrintMe converts the
 * start point and length from millimetres to points and leaves the angle in degrees.
 * FromTopDrawSegment then computes the end point.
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
    public class Segment : PrintableItem
    {
        private float _lenght = 0;

        /// <summary>
        /// Degrees, counter-clockwise from the positive x axis as seen on the page.
        /// FromTopDrawSegment adds sin times length to the PDF y coordinate, which grows upward, so
        /// 90 draws straight up from the start point.
        /// </summary>
        private float _angle = 0;

        private Color _color = Color.Black;

        private float _penSize = 1;

        public Segment(string id)
            : base(id)
        {

        }

        public Segment(XElement segment)
            : base(segment)
        {
            try
            {
                _lenght = Convert.ToSingle(segment.Attribute("Lenght").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _lenght = 0;
            }

            try
            {
                _angle = Convert.ToSingle(segment.Attribute("Angle").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _angle = 0;
            }

            try
            {
                _color = segment.Attribute("Color").Value.ConvertToColor();
            }
            catch (Exception ex)
            {
                _color = Color.Black;
            }

            try
            {
                _penSize = Convert.ToSingle(segment.Attribute("PenSize").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _penSize = 1;
            }

            _synchronize();
       
        }

        //La coordinata X si riferisce al punto iniziale della segmento

        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        public float Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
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
            _element.SetAttributeValue("Angle", _angle);
            _element.SetAttributeValue("Lenght", _lenght);
        }

        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.Segment;
            }
        }

        public override void PrintMe(PdfContentByte cb)
        {
            iTextPen p = new iTextPen(_penSize);
            p.SetForeground(_color);
            // Example: a length of 10 mm becomes about 28.35 pt, and with angle 0 the segment runs
            // 28.35 pt to the right of the converted start point.
            cb.FromTopDrawSegment(p, _x.MillimetersToPoint(), _y.MillimetersToPoint(), _lenght.MillimetersToPoint(), _angle);
            
        }
    }
}
