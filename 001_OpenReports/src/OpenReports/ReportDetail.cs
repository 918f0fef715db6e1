/*
 * Models a detail section of a report: a ReportItem identified by a string ID that serializes as a
 * Details element with an id attribute, plus a list that finds sections by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace OpenReports
{
    public class ReportDetail : ReportItem
    {
        private string _id;

        /// <summary>
        /// The base constructor has already run the overriding _synchronize once with a null ID,
        /// which leaves the id attribute out. The second call here adds it.
        /// </summary>
        public ReportDetail(string id)
        {
            _id = id;
            _synchronize();
        }
        public ReportDetail(XElement elemento)
            : base(elemento)
        {
            // The id attribute is required; without it this line throws NullReferenceException.
            _id = elemento.Attribute("id").Value;
            _synchronize();
        }

        public string ID { get { return _id; } set { _id = value; } }
        protected override void _synchronize()
        {
            base._synchronize();
            _element.SetAttributeValue("id", _id);
        }
        public override ReportItemTypes Type
        {
            get { return ReportItemTypes.Details; }
        }
    }

    public class ReportDetailCollection : List<ReportDetail>
    {
        public new ReportDetail this[string id]
        {
            get
            {
                // Takes the first match by case-sensitive ID, and an unknown ID throws
                // IndexOutOfRangeException.
                ReportDetail d = ToArray().Where(r => r.ID == id).FirstOrDefault();
                if (d != null) return d;
                throw new IndexOutOfRangeException("No report with id " + id + " found.");
            }
            set
            {
                ReportDetail d = ToArray().Where(r => r.ID == id).FirstOrDefault();
                if (d != null) base[IndexOf(d)] = value;
                else throw new IndexOutOfRangeException("No report with id " + id + " found.");
            }
        }

    }
}
