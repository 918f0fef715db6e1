/*
 * Holds a report document made of page settings, a front cover, a collection of reports and a rear
 * cover, and turns it into an XML tree whose root element is "OpenReports". A document is either
 * created empty with default settings or rebuilt from an XDocument that has already been parsed.
 * The stored XDocument is thrown away and rebuilt from the current parts each time XML is
 * requested. Changes made through the properties therefore show up only in the next GetXmlString
 * result.
 */
using System;
using System.Xml.Linq;

namespace OpenReports
{
    public class Document
    {
        private string _name = "NewDocument";
        private Version _version = new Version(0, 1, 1, 0);

        /// <summary>
        /// Cached XML tree; _synchronize replaces it as a whole rather than editing it.
        /// </summary>
        private XDocument _documento = new XDocument();

        private DocumentCover _cover;
        private DocumentCover _rearcover;
        private DocumentSettings _settings;
        private DocumentReportCollection _reports;


        /// <summary>
        /// A null or empty name keeps "NewDocument". Settings start at 210 by 297 in portrait,
        /// which are the A4 dimensions in millimetres.
        /// </summary>
        public Document(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                _name = name;
            }
            _cover = new DocumentCover(DocumentCover.CoverType.Front);
            _rearcover = new DocumentCover(DocumentCover.CoverType.Rear);
            _settings = new DocumentSettings(210f, 297f, OrientationTypes.Portrait);
            _reports = new DocumentReportCollection();
            _synchronize();
        }
        public Document(XDocument verifieddocument)
        {
            _documento = verifieddocument;
            _name = _documento.Root.Attribute("Name").Value;
            _version = new Version(_documento.Root.Attribute("Version").Value);
            _settings = new DocumentSettings(_documento.Root.Element("DocumentSettings"));
            _cover = new DocumentCover(_documento.Root.Element("DocumentCover"));
            _rearcover = new DocumentCover(_documento.Root.Element("DocumentRearCover"));
            _reports = new DocumentReportCollection();
            foreach (var rep in _documento.Root.Elements("DocumentReport"))
            {
                _reports.Add(new DocumentReport(rep));
            }
        }

        public DocumentCover Cover
        {
            get { return _cover; }
            set { _cover = value; }
        }

        public DocumentCover RearCover
        {
            get { return _rearcover; }
            set { _rearcover = value; }
        }

        public DocumentSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        public DocumentReportCollection Report
        {
            get { return _reports; }
            set { _reports = value; }
        }

        /// <summary>
        /// Children are always written in a fixed order: settings, front cover, reports, rear
        /// cover.
        /// </summary>
        private void _synchronize()
        {
            _documento = new XDocument();
            XElement root = new XElement("OpenReports");
            root.SetAttributeValue("Version", _version.ToString(4));
            root.SetAttributeValue("Name", _name);
            root.Add(_settings.GetXmlElement());
            root.Add(_cover.GetXmlElement());
            root.Add(_reports.GetXmlElements());
            root.Add(_rearcover.GetXmlElement());
            _documento.Add(root);
        }
        public string GetXmlString()
        {
            _synchronize();
            return Utility.GetXmlString(_documento);
        }
    }
}
