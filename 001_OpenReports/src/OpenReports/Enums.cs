/*
 * Enumerations for the report model: kinds of printable items and bands, alignments, orientation,
 * field types and content disposition. Each member has an explicit numeric value.
 */
namespace OpenReports
{
	public enum ContentDispositionTypes
	{
		Attachment = 0,
		Inline = 1,
	}

	public enum FieldType
	{
		DateTime = 0,
		Image = 1,
		String = 2,
		Integer = 3,
		Double = 4,
		Boolean = 5,
	}

	public enum HorizontalAlignment
	{
		Left = 0,
		Right = 1,
		Center = 2,
	}

	public enum OrientationTypes
	{
		Landscape = 0,
		Portrait = 1,
	}

	/// <summary>
	/// Member names become XML element tags through Enum.GetName in PrintableItem._synchronize.
	/// </summary>
	public enum PrintableItemsTypes
	{
		TextArea = 0,
		Image = 1,
		Ellipse = 2,
		Rectangle = 3,
		Line = 4,
		Segment = 5,
	}

	public enum ReportItemTypes
	{
		PageHeader = 0,
		PageFooter = 1,
		ReportHeader = 2,
		ReportFooter = 3,
		Details = 4,
	}

	public enum TextAlignment
	{
		Left = 0,
		Right = 1,
		Center = 2,
		Justified = 3,
	}

	public enum VerticalAlignment
	{
		Top = 0,
		Bottom = 1,
		Center = 2,
	}
}
