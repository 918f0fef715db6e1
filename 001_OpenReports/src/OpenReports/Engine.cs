/*
 * Loads a report layout from XML, checks it against an embedded schema and a version string, fills
 * its fields from a DataSet, caller parameters and the tokens {now}, {page} and {pages}, and
 * writes the result as a PDF with iTextSharp. A render to a real stream first runs the whole
 * layout into Stream.Null to count pages and register fonts, so that {pages} is known on the
 * second pass. Layout stacks bands down the page by adding their heights to a running offset in
 * millimetres. The order is: cover, then for each master report its header, its detail bands for
 * each row with a page break when a band would not fit, and its footer, then the rear cover.
 * Before each band prints, _bind writes bound values into its items from the shared state
 * _currentRow, _currentPage and _totalPages.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Data;
using System.Reflection;
using System.Drawing;
using Ixnelia.Logging;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace OpenReports
{
	public class Engine
	{
		/// <summary>
		/// Starts empty and is replaced by SetDataSource; at render time each report's Binding is
		/// looked up here as a table name.
		/// </summary>
		private DataSet _dataSet = new DataSet();
		private Document _document = new Document("NewDocument");
		/// <summary>
		/// Starts true, so an engine built without XML can still render; _CheckXMLDocument sets it
		/// to true again after a passing check.
		/// </summary>
		private bool _verified = true;
		/// <summary>
		/// Row read by _getBindedData for column bindings; it is null while the bound table has no
		/// rows.
		/// </summary>
		private DataRow _currentRow;
		private DataTable _currentTable;//Represent current Report binding
		/// <summary>
		/// Raised on every page break during a pass; {page} reads it, and the value left after the
		/// counting pass becomes _totalPages.
		/// </summary>
		private int _currentPage;
		/// <summary>
		/// Still 0 during the counting pass, so {pages} is only correct in the output of the second
		/// pass.
		/// </summary>
		private int _totalPages;
		/// <summary>
		/// Filled by the caller through Parameters; _checkParameters compares it with the
		/// parameters the document declares.
		/// </summary>
		private DocumentSettings.ParameterCollection _parameters = new DocumentSettings.ParameterCollection();
		/// <summary>
		/// Font folders chosen for the current OS; they are registered with iTextSharp during the
		/// Stream.Null pass.
		/// </summary>
		private List<string> _fontPaths = new List<string>();
		
		public Engine()
		{
			_document = new Document("NewDocument");
			_addSystemFontPaths();
		}
		
		/// <summary>
		/// Initialize new document scheme giving XML document
		/// </summary>
		public Engine(XDocument XmlDoc)
		{
			// Schema errors surface as exceptions from the validating read; false comes back only
			// when the Version attribute differs.
			if (_CheckXMLDocument(XmlDoc))
			{
				_document = new Document(XmlDoc);
			}
			else
			{
				throw (new Exception("Wrong document version, expected version: 0.1.1.0"));
			}
			_addSystemFontPaths();
		}
		
		/// <summary>
		/// Initialize new document scheme giving XML File
		/// </summary>
		public Engine(string filename)
		{
			// Any load failure is rethrown with the original exception kept as the inner
			// exception.
			XDocument XmlDoc = new XDocument();
			try
			{
				XmlDoc = XDocument.Load(filename);
			}
			catch (Exception ex)
			{
				throw (new Exception("Unable to load XML file.", ex));
			}
			
			if (_CheckXMLDocument(XmlDoc))
			{
				_document = new Document(XmlDoc);
			}
			else
			{
				throw (new Exception("Wrong document version, expected version: 0.1.1.0"));
			}
			_addSystemFontPaths();
		}
		
		public DataSet DataSet
		{
			get
			{
				return _dataSet;
			}
		}
		
		public DocumentSettings.ParameterCollection Parameters
		{
			get
			{
				return _parameters;
			}
		}
		
		/// <summary>
		/// Only the reference is stored, and tables are looked up by name when rendering, so
		/// changes made to ds before RenderPDF are seen.
		/// </summary>
		public void SetDataSource(DataSet ds)
		{
			_dataSet = ds;
		}
		
		public void RenderPDF(Stream stream)
		{
			// These checks run before anything is written. _checkParameters also copies the
			// caller's values into the document settings.
			if (!_verified)
			{
				throw new Exception("Print Failed: XML Document is in an unknown format or no XML Document provided.");
			}
			if (_document == null)
			{
				throw new Exception("Print Failed: XML Document is in an unknown format or no XML Document provided.");
			}
			if (!_checkParameters())
			{
				throw new Exception("Print Failed: Parametri non corrispondenti al documento.");
			}
			
			// The recursive call passes Stream.Null itself, so it takes the else branch. It
			// registers the fonts and lays out every page without output. _currentPage then holds
			// the count.
			if (stream != Stream.Null)
			{
				//il totale delle pagine si sa solo a stampa finita: lo conto prima con una stampa che non scrive nulla (e registra i font)
				RenderPDF(Stream.Null);
				// Example: a cover plus three report pages leaves _currentPage at 4, so {pages}
				// prints 4 on the real pass.
				_totalPages = _currentPage;
			}
			else
			{
				foreach (string path in _fontPaths)
				{
					_registerFonts(path);
				}
			}
			
			// Vertical offset in millimetres below the top margin where the next band starts;
			// bands receive it as OffsetY.
			float currentHeight = 0;
			
			// Settings are in millimetres; iTextSharp page sizes are in points.
			float paginaHeightInPoints = Utility.MillimetersToPoint(_document.Settings.Height);
			float paginaWidthInPoints = Utility.MillimetersToPoint(_document.Settings.Width);
			iTextSharp.text.Rectangle paginaSize = new iTextSharp.text.Rectangle(paginaWidthInPoints, paginaHeightInPoints);
			iTextSharp.text.Document itextDoc = new iTextSharp.text.Document(paginaSize);
			PdfWriter writer = PdfWriter.GetInstance(itextDoc, stream);
			itextDoc.Open();
			// GetEntryAssembly can return null, for instance under an unmanaged host; the author
			// is then left empty.
			itextDoc.AddAuthor(System.Reflection.Assembly.GetEntryAssembly()?.FullName ?? "");
			
			string fullname = Assembly.GetExecutingAssembly().FullName;
			// The second comma-separated field of the assembly name (Version=a.b.c.d) is split on
			// dots. The first three parts are kept together and the last is appended after "
			// Build". The "Version=" label is then replaced by a space, and the assembly's short
			// name is placed in front.
			string version = Utility.Serialize(fullname.Split(new char[] {','}).Skip(1).Take(1).ToList(), ' ');
			version = Utility.Serialize(version.Split(new char[] {'.'}).Take(3).ToList(), '.') + " Build " + version.Split(new char[] {'.'}).Last();
			fullname = Utility.Serialize(fullname.Split(new char[] {','}).Take(1).ToList(), ' ');
			version = version.Replace("Version=", " ");
			itextDoc.AddCreator(fullname + version);
			itextDoc.AddTitle(_document.Settings.DocumentName);
			// Resets the count for this pass; on the real pass _totalPages has already been saved.
			_currentPage = 0;
			
			// The cover goes on the page opened by Open, counts as page 1, and is followed by a
			// page break.
			if (_document.Cover.Print)
			{
				_currentPage++;
				DocumentCover myCover = new DocumentCover(_document.Cover.GetXmlElement());
				myCover.DefaultFont = _document.Settings.DefaultFont;
				_bind(myCover.PrintableItems);
				myCover.PrintMe(writer.DirectContent);
				itextDoc.NewPage();
			}
			
			// Only master reports are laid out here; reports of other types are not iterated.
			var masterReport = from m in _document.Report where m.Type == DocumentReport.ReportTypes.Master select m;
			foreach (DocumentReport r in masterReport)
			{
				currentHeight = 0;
				_currentTable = null;
				// Space kept free at the foot of each page: the bottom margin, plus the footer
				// height when a footer is printed on every page.
				float paginaFixedBottom = _document.Settings.PageMargins.Bottom;
				
				if (r.PageFooter.Print && !r.PageFooter.NewPageBefore)
				{
					paginaFixedBottom += r.PageFooter.Height;
				}
				
				// Stays 0 when there is no binding or the table is empty, and then no detail band
				// prints.
				int totalRows = 0;
				if (!string.IsNullOrEmpty(r.Binding))
				{
					// A missing table aborts the render partway through the document.
					if (!_dataSet.Tables.Contains(r.Binding))
					{
						Logger.Instance.Log("Table not found in this dataset", LogLevel.Exception);
						throw new DataException("Table not found in this dataset");
					}
					_currentTable = _dataSet.Tables[r.Binding];
					
					if (_currentTable.Rows.Count > 0)
					{
						_currentRow = _currentTable.Rows[0];
						totalRows = _currentTable.Rows.Count;
					}
					else
					{
						_currentRow = null;
					}
				}
				
				// The report header always starts a new page, at offset 0.
				if (r.ReportHeader.Print)
				{
					itextDoc.NewPage();
					_currentPage++;
					ReportHF myReportHeader = new ReportHF(r.ReportHeader.GetXmlElement());
					myReportHeader.DefaultFont = _document.Settings.DefaultFont;
					_bind(myReportHeader.PrintableItems);
					myReportHeader.PrintMe(writer.DirectContent, currentHeight, _document.Settings.PageMargins);
					currentHeight += myReportHeader.Height;
				}
				// Forces the page-break branch for the first printed detail, so the first details
				// page also gets its page header and footer.
				bool firstDetails = true;
				for (int currentRow = 0; currentRow < totalRows; currentRow++)
				{
					_currentRow = _currentTable.Rows[currentRow];
					foreach (ReportDetail d in r.Details)
					{
						if (d.Print)
						{
							
							// Fit test, example: page height 297, top margin 10, bottom margin 10,
							// footer 15 gives paginaFixedBottom 25. At currentHeight 250 a band of
							// 20 gives 250+20+25+10 = 305 > 297, so a new page starts.
							if (currentHeight + d.Height + paginaFixedBottom + _document.Settings.PageMargins.Top > _document.Settings.Height || firstDetails)
							{
								//i dettagli iniziano una pagina nuova, se non li precede l'intestazione del report sulla sua
								if (!firstDetails || (firstDetails && r.PageHeader.NewPageBefore) || !r.ReportHeader.Print)
								{
									itextDoc.NewPage();
									_currentPage++;
									currentHeight = 0;
								}
								firstDetails = false;
								if (r.PageHeader.Print)
								{
									PageHF myPageHeader = new PageHF(r.PageHeader.GetXmlElement());
									myPageHeader.DefaultFont = _document.Settings.DefaultFont;
									_bind(myPageHeader.PrintableItems);
									myPageHeader.PrintMe(writer.DirectContent, currentHeight, _document.Settings.PageMargins);
									currentHeight += myPageHeader.Height;
								}
								//il piede di pagina va in fondo alla pagina, nello spazio riservato da paginaFixedBottom
								if (r.PageFooter.Print && !r.PageFooter.NewPageBefore)
								{
									PageHF myPageFooter = new PageHF(r.PageFooter.GetXmlElement());
									myPageFooter.DefaultFont = _document.Settings.DefaultFont;
									_bind(myPageFooter.PrintableItems);
									// Offset that places the footer just above the reserved bottom
									// space. Example: 297 - 25 - 10 = 262 mm below the top margin.
									myPageFooter.PrintMe(writer.DirectContent, _document.Settings.Height - paginaFixedBottom - _document.Settings.PageMargins.Top, _document.Settings.PageMargins);
								}
							}
							
							// A new detail object is built from the template's XML for every row
							// and bound to that row before printing.
							ReportDetail mydetail = new ReportDetail(d.GetXmlElement());
							mydetail.DefaultFont = _document.Settings.DefaultFont;
							_bind(mydetail.PrintableItems);
							mydetail.PrintMe(writer.DirectContent, currentHeight, _document.Settings.PageMargins);
							currentHeight += mydetail.Height;
						}
					}
				}
				if (r.ReportFooter.Print)
				{
					// Without NewPageBefore the report footer follows the last detail at the
					// current offset.
					if (r.ReportFooter.NewPageBefore)
					{
						itextDoc.NewPage();
						_currentPage++;
						currentHeight = 0;
					}
					ReportHF myReportFooter = new ReportHF(r.ReportFooter.GetXmlElement());
					myReportFooter.DefaultFont = _document.Settings.DefaultFont;
					_bind(myReportFooter.PrintableItems);
					myReportFooter.PrintMe(writer.DirectContent, currentHeight, _document.Settings.PageMargins);
					currentHeight += r.ReportFooter.Height;
				}
			}
			// The rear cover always gets its own page.
			if (_document.RearCover.Print)
			{
				itextDoc.NewPage();
				_currentPage++;
				DocumentCover myrearCover = new DocumentCover(_document.RearCover.GetXmlElement());
				myrearCover.DefaultFont = _document.Settings.DefaultFont;
				_bind(myrearCover.PrintableItems);
				myrearCover.PrintMe(writer.DirectContent);
			}
			itextDoc.Close();
			writer.Close();
			
			return;

		}
		
		private bool _CheckXMLDocument(XDocument XDoc)
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream stream = asm.GetManifestResourceStream("OpenReport.OpenReportXMLSchema.xsd");
			
			XmlReader reader = XmlReader.Create(stream);
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.Schemas.Add(null, reader);
			reader.Close();
			stream.Close();
			settings.ValidationType = ValidationType.Schema;
			
			// The XDocument is serialized to text so that a validating XmlReader can read it.
			XmlReader validator = XmlReader.Create(new System.IO.StringReader(XDoc.ToString()), settings);
			try
			{
				while (validator.Read())
				{
					continue;
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				validator.Close();
			}
			if (XDoc.Element("OpenReports").Attribute("Version").Value == "0.1.1.0")
			{
				_verified = true;
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Accepts the caller's parameters only if they match the document's declared ones in
		/// count, in sorted ID list and in type for each ID. Only then are the values copied into
		/// the document. Example: IDs {b, a} on the engine and {a, b} in the document both give
		/// "a;b" and match.
		/// </summary>
		private bool _checkParameters()
		{
			//Check Quantity
			if (_parameters.Count() != _document.Settings.Parameters.Count())
			{
				return false;
			}
			//check name
			List<string> myDocumentParametersKeyList = _parameters.OrderBy(p => p.ID).Select(p => p.ID).ToList();
			List<string> myEngineParametersKeyList = _document.Settings.Parameters.OrderBy(p => p.ID).Select(p => p.ID).ToList();
			if (Utility.Serialize(myDocumentParametersKeyList, ';') != Utility.Serialize(myEngineParametersKeyList, ';'))
			{
				return false;
			}
			//Check Type
			foreach (DocumentSettings.Parameter p in _parameters)
			{
				if (p.Type!=_document.Settings.Parameters[p.ID].Type)
				{
					return false;
				}
			}
			//Now set the values
			foreach (DocumentSettings.Parameter p in _parameters)
			{
				_document.Settings.Parameters[p.ID].Value = p.Value;
			}
			return true;
			
		}
				
		/// <summary>
		/// Resolves a binding in this order. First come the tokens {now}, {page} and {pages}. Next,
		/// a name without braces is read as a column of the current row. Last, any other {name} is
		/// looked up as a parameter with the braces trimmed, so "{Customer}" reads parameter
		/// Customer. Null results when there is no current row for a column, or when no parameters
		/// are set.
		/// </summary>
		private object _getBindedData(string binding)
		{
			if (binding == "{now}")
			{
				return System.DateTime.Now;
			}
			else
			{
				if (binding == "{page}")
				{
					return _currentPage;
				}
				else
				{
					if (binding == "{pages}")
					{
						return _totalPages;
					}
				}
			}
			
			if (_currentRow != null && !(binding.StartsWith("{") && binding.EndsWith("}")))
			{
				// Byte-array columns are turned into images. The MemoryStream is left open,
				// because an Image created from a stream needs that stream for its lifetime.
				if (_currentRow[binding].GetType().Name.ToLower() == "byte[]")
				{
					MemoryStream ms = new MemoryStream((byte[])_currentRow[binding]);
					return System.Drawing.Image.FromStream(ms);
				}
				else
				{
					return _currentRow[binding];
				}
			}
			else
			{
				if (binding.StartsWith("{") && binding.EndsWith("}"))
				{
					if (_parameters.Count() > 0)
					{
						return _parameters[binding.Trim(new[] { '{' }).Trim(new[] { '}' })].Value;
					}
				}
			}

			return null;
		}
		
		/// <summary>
		/// Writes resolved values into the band's images and text areas. An image is only replaced
		/// when the binding yields a System.Drawing.Image. Text is produced by string.Format with
		/// the item's Format, where a null value formats as empty. Other item types are left as
		/// they are.
		/// </summary>
		private void _bind(PrintableItemCollection lista)
		{
			foreach (PrintableItem item in lista)
			{
				switch (item.Type)
				{
					case PrintableItemsTypes.Image:
						if (((Image)item).Binding != "")
						{
							object data = _getBindedData(((Image)item).Binding);
							if (data is System.Drawing.Image img)
								((Image)item).RawImage = img;
						}
						break;

					case PrintableItemsTypes.TextArea:
						TextArea ta = (TextArea)item;
						if (ta.Binding != "")
						{
							object data = _getBindedData(ta.Binding);
							ta.Text = string.Format(ta.Format, data);
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Registers fonts from an existing folder and logs the new ones; a missing folder is
		/// skipped silently. A folder holding no files directly has each of its subfolders
		/// registered instead. The true flag makes iTextSharp scan subfolders too.
		/// </summary>
		private void _registerFonts(string path)
		{
			int before = FontFactory.RegisteredFonts.Count();
			
			if (Directory.Exists(path))
			{
				Logger.Instance.Log("Scanning " + path + " for fonts...");
				if (Directory.GetFiles(path).Count() == 0)
				{
					foreach (string dir in Directory.GetDirectories(path))
					{
						FontFactory.RegisterDirectory(dir, true);
					}
				}
				else
				{
					
					FontFactory.RegisterDirectory(path, true);
				}
				
				foreach (string f in FontFactory.RegisteredFonts.Skip(before))
				{
					Logger.Instance.Log("Registered Font: " + f, LogLevel.Debug);
				}

				int added = FontFactory.RegisteredFonts.Count() - before;
				Logger.Instance.Log("Registered " + added.ToString() + " new fonts.");
			}
		}

		/// <summary>
		/// Example on Windows: a System folder of C:\Windows\System32 gives C:\Windows\Fonts.
		/// </summary>
		private void _addSystemFontPaths()
		{
			switch (Environment.OSVersion.Platform)
			{
				case PlatformID.Unix:
					_fontPaths.Add(@"/usr/share/fonts");
					_fontPaths.Add(@"/usr/X11R6/lib/X11/fonts/");
					_fontPaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/.fonts");
					break;

				case PlatformID.MacOSX:
					_fontPaths.Add(@"/Library/Fonts");
					_fontPaths.Add(@"/System/Library/Fonts");
					_fontPaths.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/Library/Fonts");
					break;

				case PlatformID.Win32S:
				case PlatformID.Win32Windows:
				case PlatformID.Win32NT:
					_fontPaths.Add(Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System)), "Fonts"));
					break;
			}
		}

		public void RenderPDF(string FileName)
		{
			// Creates or truncates the file. The using block closes it even when rendering throws,
			// which can leave a partial file behind.
			using (Stream myFile = File.Open(FileName, FileMode.Create, FileAccess.Write))
			{
				RenderPDF(myFile);
			}
		}
		
	}
}
