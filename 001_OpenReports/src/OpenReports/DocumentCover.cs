/*
 * Represents a front or rear cover page as a Print flag plus a collection of printable items, and
 * serializes it to an element named DocumentCover or DocumentRearCover. The cover type picks the
 * element name. When loading, the element name picks the type. PrintMe draws nothing unless Print
 * is set. It draws items in ascending zIndex order, fills in empty text-area fonts from
 * DefaultFont, and logs each item's XML. The element object is kept and refilled on every XML
 * request.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text.pdf;
using Ixnelia.Logging;

namespace OpenReports
{
    public class DocumentCover
    {
        public enum CoverType { Front, Rear }
        private CoverType _type;

        private XElement _element;

        /// <summary>
        /// Covers are not printed unless Print is set to true.
        /// </summary>
        private bool _print = false;
        
        private PrintableItemCollection _items = new PrintableItemCollection();

        /// <summary>
        /// Applied at print time only to text areas whose Font is exactly the empty string; it is
        /// not written to XML.
        /// </summary>
        private string _defaultFont = "Helvetica";

        public DocumentCover(CoverType type)
        {
            _type = type;
            switch (_type)
            {
                case CoverType.Front:
                    _element = new XElement("DocumentCover");
                    break;
                case CoverType.Rear:
                    _element = new XElement("DocumentRearCover");
                    break;
            }
        }
        /// <summary>
        /// A fresh element is created rather than reusing the input, so the source XML is never
        /// modified. Any other element name throws FormatException. A missing Print attribute
        /// throws NullReferenceException, and its value must be "true" or "false" in any letter
        /// case.
        /// </summary>
        public DocumentCover(XElement cover)
        {
            switch (cover.Name.LocalName)
            {
                case "DocumentCover":
                    _type = CoverType.Front;
                    _element = new XElement("DocumentCover");
                    break;
                case "DocumentRearCover":
                    _type = CoverType.Rear;
                    _element = new XElement("DocumentRearCover");
                    break;
                default:
                    throw new System.FormatException("XElment is not a valid " + this.GetType().ToString());
            }
            _print = Convert.ToBoolean(cover.Attribute("Print").Value);
            _items = Utility.GetPrintableItems(cover);
        }
        public string DefaultFont { get { return _defaultFont; } set { _defaultFont = value; } }
        public CoverType Type
        {
            get { return _type; }
        }
        
        public bool Print
        {
            get { return _print; }
            set { _print = value; }
        }
        public PrintableItemCollection PrintableItems
        {
            get { return _items; }
            set { _items = value; }
        }
        public void PrintMe(PdfContentByte cb)
        {
            if (_print)
            {
                // OrderBy is stable, so items with equal zIndex keep their collection order;
                // higher zIndex values are drawn later and paint over lower ones.
                foreach (var item in _items.OrderBy(i => i.zIndex))
                {
                    if (item.Type == PrintableItemsTypes.TextArea)
                    {
                        // This changes the item itself, so the substituted font remains on the
                        // item and appears when it is serialized again. A null Font is not
                        // replaced.
                        if (((TextArea)item).Font == "")
                        {
                            ((TextArea)item).Font = _defaultFont;
                        }
                    }
                    item.PrintMe(cb);
                    Logger.Instance.Log(item.GetXmlString(),LogLevel.DetailedInfo);
                }
            }
        }
        public string GetXmlString(){
            _synchronize();
            return Utility.GetXmlString(_element);
        }
        public XElement GetXmlElement()
        {
            _synchronize();
            return _element;
        }
        /// <summary>
        /// RemoveAll clears both attributes and children, so items removed from the collection do
        /// not linger in the output; the type is carried only by the element name.
        /// </summary>
        protected void _synchronize(){
            _element.RemoveAll();
            _element.SetAttributeValue("Print",_print);
            foreach(var item in _items){
                _element.Add(item.GetXmlElement());
            }
        }
    }
}
