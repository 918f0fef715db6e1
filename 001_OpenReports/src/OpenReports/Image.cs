/*
 * Places a bitmap inside a box given by the base position plus Width and Height, all in
 * millimetres. Stretch, KeepAspectRatio, two alignments and a rotation in degrees control how it
 * is drawn. The bitmap is loaded from the Src path when that file exists. Binding is an
 * alternative to Src, and serialization writes only one of the two. PrintMe derives the drawn size
 * and offset from the bitmap's pixels, its resolution and the rotation, then hands them to the
 * content-byte helper in points.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using System.Drawing;
using iTextSharp.text.pdf;
using iTextSharp.text;


namespace OpenReports
{
    public class Image : PrintableItem
    {
        private float _height = 0;
        private float _width = 0;
        /// <summary>
        /// A 1×1 placeholder, so PrintMe always has a bitmap even when Src is absent, missing on
        /// disk or not an image.
        /// </summary>
        private System.Drawing.Image _image = new Bitmap(1, 1);
        private bool _stretch = true;
        private bool _keepAspectRatio = true;
        private HorizontalAlignment _horizontalAlign = HorizontalAlignment.Center;
        private VerticalAlignment _verticalAlign = VerticalAlignment.Center;
        private float _rotation = 0;

        private string _src = "";
        private string _binding = "";


        public Image(string id) : base(id) { }
        /// <summary>
        /// Unlike Ellipse and TextArea, absent attributes are simply skipped, but a present
        /// malformed value throws out of the constructor. That means FormatException for numbers
        /// and booleans, or ArgumentException for an unknown or wrongly-cased enum name.
        /// </summary>
        public Image(XElement element)
            : base(element)
        {
            if (element.Attribute("Width") != null)
            {
                _width = Convert.ToSingle(element.Attribute("Width").Value, CultureInfo.InvariantCulture);
            }
            if (element.Attribute("Height") != null)
            {
                _height = Convert.ToSingle(element.Attribute("Height").Value, CultureInfo.InvariantCulture);
            }
            if (element.Attribute("HorizontalAlign") != null)
            {
                _horizontalAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), element.Attribute("HorizontalAlign").Value);
            }
            if (element.Attribute("VerticalAlign") != null)
            {
                _verticalAlign = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), element.Attribute("VerticalAlign").Value);
            }
            if (element.Attribute("KeepAspectRatio") != null)
            {
                _keepAspectRatio = Convert.ToBoolean(element.Attribute("KeepAspectRatio").Value);
            }
            if (element.Attribute("Stretch") != null)
            {
                _stretch = Convert.ToBoolean(element.Attribute("Stretch").Value);
            }
            if (element.Attribute("Rotation") != null)
            {
                _rotation = Convert.ToSingle(element.Attribute("Rotation").Value, CultureInfo.InvariantCulture);
            }
            if (element.Attribute("Src") != null)
            {
                _src = element.Attribute("Src").Value;
                #region Caricamento Immagine
                // A path that does not exist silently keeps the placeholder. A file that exists
                // but cannot be decoded logs an error and also keeps it. In both cases _src is
                // kept and written back.
                if (System.IO.File.Exists(_src))
                {
                    try
                    {
                        _image = new Bitmap(element.Attribute("Src").Value);
                    }
                    catch (Exception)
                    {
                        Ixnelia.Logging.Logger.Instance.Log("Formato del file non riconosciuto come immagine!", Ixnelia.Logging.LogLevel.Error);
                    }
                }
                #endregion
            }
            if (element.Attribute("Binding") != null)
            {
                _binding = element.Attribute("Binding").Value;
            }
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
        public System.Drawing.Image RawImage
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
            }
        }
        public bool Stretch
        {
            get
            {
                return _stretch;
            }
            set
            {
                _stretch = value;
            }
        }
        public bool KeepAspectRatio
        {
            get
            {
                return _keepAspectRatio;
            }
            set
            {
                _keepAspectRatio = value;
            }
        }
        public HorizontalAlignment HorizontalAlign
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
        public VerticalAlignment VerticalAlign
        {
            get
            {
                return _verticalAlign;
            }
            set
            {
                _verticalAlign = value;
            }
        }
        public float Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;
            }
        }
        public string Binding
        {
            get { return _binding; }
            set { _binding = value; }
        }

        protected override void _synchronize()
        {
            base._synchronize();
            _element.SetAttributeValue("HorizontalAlign", Enum.GetName(typeof(HorizontalAlignment), _horizontalAlign));
            _element.SetAttributeValue("VerticalAlign", Enum.GetName(typeof(VerticalAlignment), _verticalAlign));
            _element.SetAttributeValue("Stretch", _stretch);
            _element.SetAttributeValue("KeepAspectRatio", _keepAspectRatio);
            _element.SetAttributeValue("Rotation", _rotation);
            _element.SetAttributeValue("Height", _height);
            _element.SetAttributeValue("Width", _width);
            // A non-empty Binding takes precedence. Setting an attribute to null removes it, so
            // exactly one of Src or Binding appears in the output.
            if (_binding == null || _binding == "")
            {
                _element.SetAttributeValue("Src", _src);
                _element.SetAttributeValue("Binding", null);
            }
            else
            {
                _element.SetAttributeValue("Src", null);
                _element.SetAttributeValue("Binding", _binding);
            }
        }
        public override PrintableItemsTypes Type
        {
            get
            {
                return PrintableItemsTypes.Image;
            }
        }

        /// <summary>
        /// Sizes start as the box size and are then replaced according to Stretch and
        /// KeepAspectRatio. Pixel sizes are later scaled to millimetres.
        /// </summary>
        public override void PrintMe(PdfContentByte cb)
        {
            double reducedHeight = _height;
            double reducedWidth = _width;
            float newX = _x;
            float newY = _y;
            // Absolute cosine and sine give the bounding box of the rotated bitmap in pixels:
            // rotatedWidth = w|cos| + h|sin| and rotatedHeight = w|sin| + h|cos|. For example, a
            // 200×100 px bitmap at 90° has rotatedWidth 100 and rotatedHeight 200.
            double angleRadians = (_rotation / 180.0) * Math.PI;
            double costheta = Math.Abs(Math.Cos(angleRadians));
            double sintheta = Math.Abs(Math.Sin(angleRadians));
            float newHeight = _height;
            float newWidth = _width;
            double widthCos = costheta * _image.Size.Width;
            double heightSin = sintheta * _image.Size.Height;
            double widthSin = sintheta * _image.Size.Width;
            double heightCos = costheta * _image.Size.Height;
            double rotatedHeight = widthSin + heightCos;
            double rotatedWidth = widthCos + heightSin;
            // Without stretching, the image is drawn at its natural physical size: pixels ÷ dpi ×
            // 25.4. For example, 300 px at 150 dpi gives 50.8 mm.
            reducedHeight = _image.Size.Height / (_image.VerticalResolution) * 25.4f;
            reducedWidth = _image.Size.Width / (_image.HorizontalResolution) * 25.4f;
            // This fits the rotated bounding box into the box, first by full width and then by
            // full height if that is too tall. The factor r is millimetres per pixel, and the
            // unrotated size is the pixel size times r. Example at 0°: a 200×100 px bitmap in a
            // 50×50 box gives width 50 and height 25. That height fits, so r = 0.25, giving 50×25
            // mm.
            if (_stretch && _keepAspectRatio)
            {
                reducedWidth = _width;
                reducedHeight = _width * (rotatedHeight / rotatedWidth);
                if (reducedHeight > _height)
                {
                    reducedHeight = _height;
                    reducedWidth = _height * (rotatedWidth / rotatedHeight);
                }
                float r = (float)(reducedWidth / rotatedWidth);
                reducedHeight = (float)(heightCos * r / costheta);
                reducedWidth = (float)(widthCos * r / costheta);
            }
            else if (_stretch && !_keepAspectRatio)
            {
                // Stretch without aspect ratio fills the box exactly and may distort the image.
                reducedHeight = _height;
                reducedWidth = _width;
            }
            // The extent of the drawn image after rotation, in millimetres; at 0° it equals the
            // reduced size.
            newHeight = (float)(sintheta * reducedWidth + costheta * reducedHeight);
            newWidth = (float)(costheta * reducedWidth + sintheta * reducedHeight);

            // Center centres the unrotated width in the box. For example, a 50 box and a 40 image
            // shift X by 5. Left shifts by half the extra rotated width, which is 0 at 0°. Right
            // shifts by the spare width minus that same half, which is 10 in the example.
            switch (_horizontalAlign)
            {
                case HorizontalAlignment.Center:
                    newX += (_width - (float)reducedWidth) / 2;
                    break;
                case HorizontalAlignment.Left:
                    newX += (newWidth - (float)reducedWidth) / 2;
                    break;
                case HorizontalAlignment.Right:
                    newX += (_width - (float)reducedWidth);
                    newX -= (newWidth - (float)reducedWidth) / 2;
                    break;
            }
            // This mirrors the horizontal case. At 0°, Top adds nothing and Bottom adds the whole
            // spare height, so Y grows downward in this layout.
            switch (_verticalAlign)
            {
                case VerticalAlignment.Center:
                    newY += (_height - (float)reducedHeight) / 2;
                    break;
                case VerticalAlignment.Top:
                    newY += (newHeight - (float)reducedHeight) / 2;
                    break;
                case VerticalAlignment.Bottom:
                    newY += (_height - (float)reducedHeight);
                    newY -= (newHeight - (float)reducedHeight) / 2;
                    break;
            }


            // Position and size are converted to points. Rotation is passed on unchanged in
            // degrees.
            cb.FromTopDrawImage(_image, Utility.MillimetersToPoint(newX), Utility.MillimetersToPoint(newY), Utility.MillimetersToPoint(reducedWidth), Utility.MillimetersToPoint(reducedHeight),_rotation);

        }
    }
}
