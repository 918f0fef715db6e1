/*
 * Defines the shared behaviour of report sections: a height, a print flag, a new-page flag and a
 * collection of printable items. Each section serializes to an element named after its Type and is
 * drawn onto a PDF content layer by PrintMe. ReportHF and PageHF turn it into report and page
 * headers and footers, taking their XML name and Type from a header flag. Serialization rebuilds
 * the element through the virtual _synchronize, which derived classes extend. PrintMe moves each
 * item by the section offset and page margins, prints it and moves it back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text.pdf;
using Ixnelia.Logging;

namespace OpenReports
{
    public abstract class ReportItem : IReportItem
    {
        protected XElement _element;

        protected float _height;
        protected string _defaultFont = "Helvetica";
        protected bool _print;
        protected bool _newPageBefore;
        protected PrintableItemCollection _printableItems;


        /// <summary>
        /// Defaults are height 30, printed, and no page break before. The virtual _synchronize runs
        /// here before any derived constructor body, so an override sees only derived field
        /// initializers, not values set in its own constructor.
        /// </summary>
        public ReportItem()
        {
            _height = 30;
            _newPageBefore = false;
            _print = true;
            _printableItems = new PrintableItemCollection();
            _element = new XElement("ReportItem");
            _synchronize();
        }
        /// <summary>
        /// The Height, NewPageBefore and Print attributes are required. Convert.ToBoolean accepts
        /// true or false in any letter case, covering the lower-case values _synchronize writes.
        /// This constructor leaves _element null until GetXmlElement or GetXmlString is called.
        /// </summary>
        public ReportItem(XElement element)
        {
            _height = Convert.ToSingle(element.Attribute("Height").Value, CultureInfo.InvariantCulture);
            _newPageBefore = Convert.ToBoolean(element.Attribute("NewPageBefore").Value);
            _print = Convert.ToBoolean(element.Attribute("Print").Value);
            _printableItems = Utility.GetPrintableItems(element);
        }

        /// <summary>
        /// Used only by PrintMe, for text areas whose font is empty, and not serialized.
        /// </summary>
        public string DefaultFont
        {
            get { return _defaultFont; }
            set { _defaultFont = value; }
        }

        protected virtual void _synchronize()
        {
            // The element name is the enum name of Type, such as Details or ReportHeader, which is
            // what the parent report and the derived XElement constructors look for.
            _element = new XElement(Enum.GetName(typeof(ReportItemTypes),Type));
            _element.SetAttributeValue("Height", _height);
            _element.SetAttributeValue("NewPageBefore", _newPageBefore);
            _element.SetAttributeValue("Print", _print);
            foreach (PrintableItem item in _printableItems)
            {
                _element.Add(item.GetXmlElement());
            }
        }

        public string GetXmlString()
        {
            _synchronize();
            return Utility.GetXmlString(_element);
        }
        public XElement GetXmlElement()
        {
            _synchronize();
            return _element;
        }

       
        /// <summary>
        /// Does nothing when Print is false. Items are drawn in ascending zIndex order, and ties
        /// keep collection order.
        /// </summary>
        public void PrintMe(PdfContentByte cb, float OffsetY, DocumentSettings.Margins margini)
        {
            if (_print)
            {
                //scandisco i miei oggetti stampabili
                foreach (PrintableItem item in _printableItems.OrderBy(i=> i.zIndex))
                {
                    //Aggiorno le posizioni dei soggetti sommando l'offset
                    if (item.Type == PrintableItemsTypes.Line)
                    {
                        (item as Line).Y1 += OffsetY + margini.Top;
                        (item as Line).X1 += margini.Left;
                    }
                    else if (item.Type == PrintableItemsTypes.TextArea && (item as TextArea).Font == "")
                    { (item as TextArea).Font = _defaultFont; }
                    
                    // For example, an item at Y 10 in a section at OffsetY 100 with a top margin
                    // of 20 is printed at Y 130, then put back to 10. This lets the same section
                    // print again at another offset. The default font given to a text area above
                    // is not undone.
                    item.Y += OffsetY + margini.Top;
                    item.X += margini.Left;
                    //e poi li stampo sulla cb dei miei amici
                    item.PrintMe(cb);
                    Logger.Instance.Log(item.GetXmlString(), LogLevel.Debug);
                    //e rimetto le posizioni com'erano, per la prossima stampa della sezione
                    item.Y -= OffsetY + margini.Top;
                    item.X -= margini.Left;
                    // The second line endpoint, Y1 and X1, was shifted before printing too and is
                    // restored the same way.
                    if (item.Type == PrintableItemsTypes.Line)
                    {
                        (item as Line).Y1 -= OffsetY + margini.Top;
                        (item as Line).X1 -= margini.Left;
                    }
                }
            }
        }

        public float Height { get { return _height; } set { _height = value; } }
        public bool Print { get { return _print; } set { _print = value; } }
        public bool NewPageBefore { get { return _newPageBefore; } set { _newPageBefore = value; } }
        public PrintableItemCollection PrintableItems { get { return _printableItems; } set { _printableItems = value; } }
        public abstract ReportItemTypes Type { get; }
    }

    public class ReportHF : ReportItem
    {
        public enum ReportHFTypes
        {
            Header, Footer
        }

        private bool _isHeader = true;

        /// <summary>
        /// The base constructor runs first and builds a ReportHeader element even for a footer,
        /// because the field initializer has already set the flag to true. GetXmlElement later
        /// rebuilds it with the right name.
        /// </summary>
        public ReportHF(ReportHFTypes subtype)
        {
            switch (subtype)
            {
                case ReportHFTypes.Header:
                    _isHeader = true;
                    break;
                case ReportHFTypes.Footer:
                    _isHeader = false;
                    break;
            }
        }
        public ReportHF(XElement elemento)
            : base(elemento)
        {
            // The base constructor reads the attributes before this name check, so a wrong element
            // that also lacks attributes fails there rather than with this FormatException.
            switch (elemento.Name.LocalName)
            {
                case "ReportHeader":
                    _isHeader = true;
                    break;
                case "ReportFooter":
                    _isHeader = false;
                    break;

                default:
                    throw new FormatException("XElment is not a valid " + this.GetType().ToString());
            }
        }

        public override ReportItemTypes Type
        {
            get { return ((_isHeader) ? ReportItemTypes.ReportHeader : ReportItemTypes.ReportFooter); }
        }

        public bool IsHeader { get { return _isHeader; } }
        public bool IsFooter { get { return !_isHeader; } }

    }

    public class PageHF : ReportItem
    {
        public enum PageHFTypes
        {
            Header, Footer
        }

        private bool _isHeader = true;

        /// <summary>
        /// The element set here is empty and is replaced by a full one on the next GetXmlElement or
        /// GetXmlString call.
        /// </summary>
        public PageHF(PageHFTypes subtype)
        {
            switch (subtype)
            {
                case PageHFTypes.Header:
                    _isHeader = true;
                    _element = new XElement("PageHeader");
                    break;
                case PageHFTypes.Footer:
                    _isHeader = false;
                    _element = new XElement("PageFooter");
                    break;
            }
        }
        public PageHF(XElement elemento)
            : base(elemento)
        {
            switch (elemento.Name.LocalName)
            {
                case "PageHeader":
                    _isHeader = true;
                    break;
                case "PageFooter":
                    _isHeader = false;
                    break;

                default:
                    throw new FormatException("XElment is not a valid " + this.GetType().ToString());
            }
        }

        public override ReportItemTypes Type
        {
            get { return ((_isHeader) ? ReportItemTypes.PageHeader : ReportItemTypes.PageFooter); }
        }

        public bool IsHeader { get { return _isHeader; } }
        public bool IsFooter { get { return !_isHeader; } }
    }
}
