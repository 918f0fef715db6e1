/*
 * Holds one report layout, made of an identifier, binding, ordering, source, type, the report and
 * page headers and footers, and a list of detail sections, and converts it to and from a
 * DocumentReport XML element. The XElement constructor reads each part by handing its child
 * element to the ReportHF, PageHF and ReportDetail constructors. Each serialization call rebuilds
 * a fresh element through _synchronize, asking every part for its own XML.
 * DocumentReportCollection groups reports and finds them by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using Ixnelia.Logging;

namespace OpenReports
{
    public class DocumentReport 
    {
        public enum ReportTypes
        {
            Master, SubReport
        }

        private string _id;
        private string _binding; //contiene il campo relativo al binding dei miei dettagli con il report padre.
        private string _defaultFont = "Helvetica";
        private ReportTypes _type;
        private ReportHF _reportHeader; 
        private ReportHF _reportFooter;
        private PageHF _pageHeader;
        private PageHF _pageFooter;
        private ReportDetailCollection _details;
        private string _src;
        private string _orderby;

        /// <summary>
        /// Replaced by a new element on every _synchronize call, so an element returned earlier by
        /// GetXmlElement does not reflect later changes.
        /// </summary>
        private XElement _element = new XElement("DocumentReport");

        /// <summary>
        /// A report built this way has a null ID, binding, order and source, and SetAttributeValue
        /// leaves those attributes out of the XML until they are set.
        /// </summary>
        public DocumentReport(ReportTypes tipo)
        {
            _type = tipo;
            _reportHeader = new ReportHF(ReportHF.ReportHFTypes.Header);
            _pageHeader = new PageHF(PageHF.PageHFTypes.Header);
            _reportFooter = new ReportHF(ReportHF.ReportHFTypes.Footer);
            _pageFooter = new PageHF(PageHF.PageHFTypes.Footer);
            _details = new ReportDetailCollection();
            _synchronize();
        }
        /// <summary>
        /// The id attribute and the ReportHeader, PageHeader, ReportFooter, PageFooter and
        /// ReportBody elements must exist, or a NullReferenceException follows. The binding,
        /// OrderBy, type and src attributes are optional; without type the report is Master, the
        /// enum's first value.
        /// </summary>
        public DocumentReport(XElement report)
        {
            _id = report.Attribute("id").Value;
            if (report.Attribute("binding") != null) _binding = report.Attribute("binding").Value;
            if (report.Attribute("OrderBy") != null) _orderby = report.Attribute("OrderBy").Value;
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not Master or SubReport.
            if (report.Attribute("type") != null) _type = (ReportTypes)Enum.Parse(typeof(ReportTypes),report.Attribute("type").Value);
            if (report.Attribute("src") != null) _src = report.Attribute("src").Value;
            _reportHeader = new ReportHF(report.Element("ReportHeader"));
            _pageHeader = new PageHF(report.Element("PageHeader"));
            _reportFooter = new ReportHF(report.Element("ReportFooter"));
            _pageFooter = new PageHF(report.Element("PageFooter"));
            _details = new ReportDetailCollection();
            // Only children named Details are read, which is the name each ReportDetail writes for
            // itself, so a round trip keeps every detail section in order.
            foreach (XElement ele in report.Element("ReportBody").Elements("Details"))
            {
                _details.Add(new ReportDetail(ele));
            }
            _synchronize();
        }

        /// <summary>
        /// Kept only in memory; neither _synchronize nor the XElement constructor touches it.
        /// </summary>
        public string DefaultFont
        {
            get { return _defaultFont; }
            set { _defaultFont = value; }
        }

        public string ID { get { return _id; } set { _id = value; } }
        public string Binding { get { return _binding; } set { _binding = value; } }
   
        public ReportTypes Type { get { return _type; } set { _type = value; } }
        public ReportHF ReportHeader { get { return _reportHeader; } set { _reportHeader = value; } }
        public ReportHF ReportFooter { get { return _reportFooter; } set { _reportFooter = value; } }
        public PageHF PageHeader { get { return _pageHeader; } set { _pageHeader = value; } }
        public PageHF PageFooter { get { return _pageFooter; } set { _pageFooter = value; } }
        public ReportDetailCollection Details { get { return _details; } set { _details = value; } }
        public string Source { get { return _src; } set { _src = value; } }
        public string OrderBy { get { return _orderby; } set { _orderby = value; } }

        /// <summary>
        /// Children are written as ReportHeader, PageHeader, ReportBody with the details,
        /// ReportFooter, PageFooter. The XElement constructor looks them up by name, so their order
        /// does not matter when reading back.
        /// </summary>
        private void _synchronize()
        {
            _element = new XElement("DocumentReport");
            _element.SetAttributeValue("id", _id);
            _element.SetAttributeValue("binding", _binding);
            _element.SetAttributeValue("OrderBy", _orderby);
            _element.SetAttributeValue("type", Enum.GetName(typeof(ReportTypes),_type));
            _element.SetAttributeValue("src", _src);

            _element.Add(_reportHeader.GetXmlElement());
            _element.Add(_pageHeader.GetXmlElement());
            XElement Xbody = new XElement("ReportBody");
            foreach (ReportItem det in _details)
            {
                Xbody.Add(det.GetXmlElement());
            }
            _element.Add(Xbody);
            _element.Add(_reportFooter.GetXmlElement());
            _element.Add(_pageFooter.GetXmlElement());

        }

        public XElement GetXmlElement()
        {
            _synchronize();
            return _element;
        }
        public string GetXmlString()
        {
            _synchronize();
            return Utility.GetXmlString(_element);
        }
    }

    public class DocumentReportCollection : List<DocumentReport>
    {
        public new DocumentReport this[string id]
        {
            get
            {
                // IDs are compared with ordinary string equality, so the match is case-sensitive,
                // and when IDs repeat only the first match is returned.
                DocumentReport d = ToArray().Where(r => r.ID == id).FirstOrDefault();
                if (d != null) return d;
                throw new IndexOutOfRangeException("No report with id " + id + " found.");
            }
            set
            {
                DocumentReport d = ToArray().Where(r => r.ID == id).FirstOrDefault();
                // The new report takes the slot of the first match, and its own ID need not equal
                // the key, so later lookups use the new report's ID.
                if (d != null) base[IndexOf(d)] = value;
                else throw new IndexOutOfRangeException("No report with id " + id + " found.");
            }
        }

        public List<XElement> GetXmlElements()
        {
            List<XElement> ele = new List<XElement>();
            foreach (DocumentReport item in ToArray()) ele.Add(item.GetXmlElement());
            return ele;
        }
        public string GetXmlString()
        {
            string s = "";
            // Each report's XML is appended with no enclosing root, so two or more reports give a
            // run of top-level elements rather than one document.
            foreach (DocumentReport item in ToArray())  s += item.GetXmlString();
            return s;
        }


    }

}
