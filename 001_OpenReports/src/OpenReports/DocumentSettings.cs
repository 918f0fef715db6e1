/*
 * Holds page-level settings for a printed document: name, author, page size (A4 by default),
 * orientation, margins, a binding string, a default font and a list of typed parameters. It
 * converts them to and from a DocumentSettings XML element. Two of the constructors and the
 * Orientation setter keep width and height in line with the orientation by swapping them.
 * _synchronize rewrites one cached element in place each time GetXmlElement or GetXmlString is
 * called.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ixnelia.Logging;

namespace OpenReports
{
    /// <summary>
    /// Definisce il documento e il report che verr&agrave; stampato
    /// </summary>
    public class DocumentSettings 
    {
        /// <summary>
        /// A named, typed value. ID and Type are fixed at construction, while Value can change and
        /// is never written to the XML.
        /// </summary>
        public class Parameter
        {
            private string _id;
            private FieldType _type;
            private Object _value;

            public Parameter(string id, FieldType type)
            {
                _id = id;
                _type = type;
            }

            public string ID { get { return _id; } }
            public FieldType Type { get { return _type; } }
            public Object Value 
            { 
                get { return _value; }
                set { _value = value; }
            }

        }
        public class ParameterCollection : List<Parameter>
        {
            /// <summary>
            /// Lookup uses case-sensitive string equality on ID. The first match wins when IDs
            /// repeat, and an unknown ID throws IndexOutOfRangeException.
            /// </summary>
            public new Parameter this[string id]
            {
                get 
                {
                    Parameter p = ToArray().Where(v => v.ID == id).FirstOrDefault();
                    if (p == null) throw new IndexOutOfRangeException("Parameter with id " + id + " not found.");
                    return p;
                }
                set 
                {
                    Parameter p = ToArray().Where(v => v.ID == id).FirstOrDefault();
                    if (p == null) throw new IndexOutOfRangeException("Parameter with id " + id + " not found.");
                    // Replaces the first match in place, and the incoming parameter may carry a
                    // different ID from the key.
                    base[IndexOf(p)] = value;
                }
            }
 
       }

        /// <summary>
        /// PrintMe in ReportItem adds Top to each item's Y and Left to its X. Bottom and Right are
        /// only stored and serialized here.
        /// </summary>
        public class Margins
        {
            public float Top { get; set; }
            public float Bottom { get; set; }
            public float Left { get; set; }
            public float Right { get; set; }
        }


        /// <summary>
        /// Created once and reused: _synchronize clears and refills this same instance, so an
        /// element handed out by GetXmlElement changes on the next call.
        /// </summary>
        private XElement _element = new XElement("DocumentSettings");
        private string _documentName = "Unnamed Document";
        private string _documentAuthor = "OpenReports";
        private OrientationTypes _orientation = OrientationTypes.Portrait;
        private float _width = 210; //A4 width
        private float _height = 297; //A4 Height
        private Margins _margins = new Margins() { Top = 20, Bottom = 20, Left = 20, Right = 20 };
        /// <summary>
        /// Empty by default, so the Binding element is always written, even when never set.
        /// </summary>
        private string _binding = "";
        private ParameterCollection _parameters = new ParameterCollection();
        private string _defaultFont = "Helvetica";

        /// <summary>
        /// Orientation is inferred without swapping anything: height at least equal to width means
        /// Portrait, so a square page is Portrait and width 297, height 210 is Landscape.
        /// </summary>
        public DocumentSettings(float width, float height)
        {
            //Creo un documento senza sapere l'orientazzione
            _height = height;
            _width = width;
            //Traccio l'orientamento in base alle dimensioni
            _orientation = (_height >= width) ? OrientationTypes.Portrait : OrientationTypes.Landscape;
            //Sincronizzo per creare _element
            _synchronize();
        }

        /// <summary>
        /// Assigns through the Orientation setter after both sizes are stored, so sizes given in
        /// the wrong order are swapped: width 297, height 210 with Portrait becomes width 210,
        /// height 297.
        /// </summary>
        public DocumentSettings(float width, float height, OrientationTypes orientation)
        {
            _height = height;
            _width = width;
            Orientation = orientation;
            //Sincronizzo per creare _element
            _synchronize();
        }

        /// <summary>
        /// DocumentName, Author, Height, Width, Orientation and Margins must be present, or a
        /// NullReferenceException follows. Binding, DefaultFont, the four margin attributes and
        /// Parameters are optional and keep their defaults when missing. Numbers are parsed with
        /// the invariant culture, so a decimal point is expected whatever the machine's locale.
        /// </summary>
        public DocumentSettings(XElement settings)
        {
            _documentName = settings.Element("DocumentName").Value;
            _documentAuthor = settings.Element("Author").Value;
            _height = Convert.ToSingle(settings.Element("Height").Value, CultureInfo.InvariantCulture);
            _width = Convert.ToSingle(settings.Element("Width").Value, CultureInfo.InvariantCulture);
            // Runs after Height and Width are read, so the setter can swap them to match the
            // stored orientation. Enum.Parse throws on an unknown or differently cased name.
            Orientation = (OrientationTypes)Enum.Parse(typeof(OrientationTypes), settings.Element("Orientation").Value);
            if (settings.Element("Binding") != null) _binding = settings.Element("Binding").Value;
            if (settings.Element("DefaultFont") != null) _defaultFont = settings.Element("DefaultFont").Value;
            XElement m = settings.Element("Margins");
            if (m.Attribute("Top") != null) _margins.Top = Convert.ToSingle(m.Attribute("Top").Value, CultureInfo.InvariantCulture);
            if (m.Attribute("Bottom") != null) _margins.Bottom = Convert.ToSingle(m.Attribute("Bottom").Value, CultureInfo.InvariantCulture);
            if (m.Attribute("Left") != null) _margins.Left = Convert.ToSingle(m.Attribute("Left").Value, CultureInfo.InvariantCulture);
            if (m.Attribute("Right") != null) _margins.Right = Convert.ToSingle(m.Attribute("Right").Value, CultureInfo.InvariantCulture);
            XElement pars = settings.Element("Parameters");
            if (pars != null && pars.HasElements)
            {
                //I parametri predefiniti non si possono comunque inizializzare.
                _parameters.Clear();
                // Only the Name and Type attributes are read, so each parameter starts with a null
                // Value. An unknown Type name makes Enum.Parse throw.
                foreach (XElement ele in pars.Elements())
                    _parameters.Add(new Parameter(ele.Attribute("Name").Value, (FieldType)Enum.Parse(typeof(FieldType), ele.Attribute("Type").Value)));
            }
            _synchronize();
        }


        public string DocumentName { get { return _documentName; } set { _documentName = value; } }
        public string DocumentAuthor { get { return _documentAuthor; } set { _documentAuthor = value; } }
        /// <summary>
        /// Setting the orientation swaps height and width when they disagree with it, and equal
        /// sides are never swapped. Assigning Width or Height later does not update Orientation.
        /// </summary>
        public OrientationTypes Orientation
        {
            get { return _orientation; }
            set 
            { 
                _orientation = value;
                //so che se non coincidono per dimensione con le mie aspettative
                switch (_orientation)
                {
                    case OrientationTypes.Portrait:
                        if (_height < _width) Utility.Swap(ref _height, ref _width);
                        break;
                    case OrientationTypes.Landscape:
                        if (_height > _width) Utility.Swap(ref _height, ref _width);
                        break;
                }
            }
        }
        public float Width { get { return _width; } set { _width = value; } }
        public float Height { get { return _height; } set { _height = value; } }
        public Margins PageMargins { get { return _margins; } set { _margins = value; } }
        public String Binding { get { return _binding; } set { _binding = value; } }
        public ParameterCollection Parameters { get { return _parameters; } set { _parameters = value; } }
        public string DefaultFont { get { return _defaultFont; } set { _defaultFont = value; } }

        /// <summary>
        /// RemoveAll drops every child and attribute first, so nothing from an earlier call
        /// lingers. Floats go through LINQ to XML's culture-independent conversion, which matches
        /// the invariant parsing in the XElement constructor.
        /// </summary>
        private void _synchronize()
        {
            _element.RemoveAll();
            _element.SetElementValue("DocumentName", _documentName);
            _element.SetElementValue("Author", _documentAuthor);
            _element.SetElementValue("Height", _height);
            _element.SetElementValue("Width", _width);
            _element.SetElementValue("Orientation", Enum.GetName(typeof(OrientationTypes), _orientation));
            _element.SetElementValue("Binding", _binding);
            _element.SetElementValue("DefaultFont", _defaultFont);

            XElement mar = new XElement("Margins");
            mar.SetAttributeValue("Top", _margins.Top);
            mar.SetAttributeValue("Bottom", _margins.Bottom);
            mar.SetAttributeValue("Left", _margins.Left);
            mar.SetAttributeValue("Right", _margins.Right);

            _element.Add(mar);

            // Parameters is written only when at least one parameter exists. The XElement
            // constructor treats a missing element as an empty list.
            if (_parameters.Count > 0)
            {
                XElement pars = new XElement("Parameters");
                foreach (Parameter i in _parameters)
                {
                    XElement p = new XElement("Parameter");
                    p.SetAttributeValue("Name", i.ID);
                    p.SetAttributeValue("Type", Enum.GetName(typeof(FieldType),i.Type));
                    pars.Add(p);
                }

                _element.Add(pars);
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

      

    }


}
