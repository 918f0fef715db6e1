/*
 * Contracts for the two layers of a layout. Printable items are placed by X, Y and zIndex and draw
 * themselves on a PDF content byte. Report bands have a height and print their items at a vertical
 * offset within the page margins.
 */
using System;
using System.Xml.Linq;
using iTextSharp.text.pdf;


namespace OpenReports
{
    #region "Interfaces"
	public interface IPrintableItem
	{
		string ID {get; set;}
		PrintableItemsTypes Type {get;}
		float X {get;set;}
		float Y {get;set;}
		int zIndex {get; set;}

		string GetXmlString();
        XElement GetXmlElement();
        void PrintMe(iTextSharp.text.pdf.PdfContentByte cb);
    }

	public interface IReportItem
	{
		float Height { get; set; }
		bool Print { get; set; }
		bool NewPageBefore { get; set; }

		PrintableItemCollection PrintableItems { get; set; }
		ReportItemTypes Type { get; }

		string GetXmlString();
		XElement GetXmlElement();
		void PrintMe(iTextSharp.text.pdf.PdfContentByte cb,float OffsetY,DocumentSettings.Margins margini);
    }

    #endregion
}
