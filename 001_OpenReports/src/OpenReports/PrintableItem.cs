/*
 * Base class for the items placed on a report band, plus a list that finds items by id. Each item
 * keeps its position, stacking order and id in fields. Its XML form is rebuilt from those fields
 * by _synchronize each time GetXmlString or GetXmlElement is called, and subclasses extend
 * _synchronize with their own attributes. Reading from XML falls back to 0 for a missing or
 * unreadable X, Y or zIndex, but an id is required.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using Ixnelia.Logging;


namespace OpenReports
{
    public abstract class PrintableItem : IPrintableItem
    {
        /// <summary>
        /// Holds the XML produced by the last _synchronize; each call replaces it with a new
        /// element, so elements returned earlier are not updated.
        /// </summary>
        protected XElement _element;
        #region IPrintableItem Members

        public abstract PrintableItemsTypes Type { get;}

        public abstract void PrintMe(PdfContentByte cb);
      
        #endregion



        /// <summary>
        /// Coordinate della figuria geometrica;
        /// In questo caso le coordinate X e Y si riferiscono
        /// all'angolo alto a sianistra del riferimento; Il
        /// riferimento riposta le stesse caratteristiche dell'SO
        /// </summary>
        protected float _x = 0, _y = 0;

        /// <summary>
        /// Serve a definire l'ordine di stampe degli
        /// elementi. Gli elementi con piu basso indice
        /// verranno stampati prima di quelli con indice piu elevato
        /// </summary>
        protected int _zIndex = 0;


        /// <summary>
        /// Identificativo tramite la quale e possibile riceve informazioni 
        /// o alterlare un valore
        /// </summary>
        protected string _id = "";
      

        public PrintableItem(string id)
        {   
            _id = id;
            // _synchronize is virtual. A subclass override runs here before the subclass
            // constructor body, so it sees that subclass's fields only at their initial values.
            this._synchronize();
        }

        /// <summary>
        /// _element stays null until GetXmlString or GetXmlElement triggers a sync.
        /// </summary>
        public PrintableItem(XElement element)
        {
            try
            {
                // The invariant culture makes "12.5" parse the same under every locale.
                _x = Convert.ToSingle(element.Attribute("X").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _x = 0;
            }

            try
            {
                _y = Convert.ToSingle(element.Attribute("Y").Value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _y = 0;
            }

            try
            {
                // Parsed with the current culture, unlike X and Y.
                _zIndex = Convert.ToInt32(element.Attribute("zIndex").Value);
            }
            catch (Exception ex)
            {
                _zIndex = 0;
            }

            try
            {
                // An absent attribute makes Attribute return null, and reading Value then throws;
                // that case is reported as a missing id.
                _id = element.Attribute("id").Value;
            }
            catch (Exception ex)
            {
                throw new Exception("Element without id");
            }          
        }

        public string GetXmlString()
        {
            _synchronize();
            return _element.GetXmlString();
        }

        public XElement GetXmlElement()
        {
            _synchronize();
            return _element;
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public float X
        {
            get { return _x; }
            set { _x = value; }
        }

        public float Y
        {
            get { return _y; }
            set { _y = value; }
        }

        public int zIndex
        {
            get { return _zIndex; }
            set { _zIndex = value; }
        }

        protected virtual void _synchronize()
        {
            // The tag is the enum name of Type, for example TextArea gives <TextArea>.
            // SetAttributeValue formats numbers in XML's culture-invariant form.
            _element = new XElement(Enum.GetName(typeof(PrintableItemsTypes), Type));
            _element.SetAttributeValue("X", _x);
            _element.SetAttributeValue("Y", _y);
            _element.SetAttributeValue("zIndex", _zIndex);
            _element.SetAttributeValue("id", _id);
        }
    }

    public class PrintableItemCollection : List<PrintableItem>
    {
        public PrintableItemCollection()
        {

        }

        /// <summary>
        /// Gets or replaces the first item whose ID matches. Both accessors throw
        /// IndexOutOfRangeException when none matches, so the setter cannot add items.
        /// </summary>
        public PrintableItem this[string id] 
        {  
            get 
            {
                PrintableItem result = this.ToArray().Where(r => r.ID == id).FirstOrDefault();

                if(result != null)
                {
                    return result;
                }
                else
                {
                    throw new IndexOutOfRangeException("No report with id " + id + " found.");
                }
            } 

           set 
            {
                PrintableItem result = this.ToArray().Where(r => r.ID == id).FirstOrDefault();

                if (result != null)
                {
                    this[IndexOf(result)] = value;
                }
                else
                {
                    throw new IndexOutOfRangeException("No report with id " + id + " found.");
                }                
            } 
        }
    }
}
