/*
 * Builds a PDF listing of chess problem positions and opens it for viewing. PrintAllPosition gets
 * an empty table from GetReportDt and adds one row per position. Each row holds text fields taken
 * from the position and a JPEG of the position's board. The data set is then passed to an
 * OpenReports Engine, which renders the PDF to a fixed temp path, and StartPreview opens that file
 * only if rendering succeeded. DtColumns holds the column names, so the table schema and the row
 * filling use the same strings.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;

namespace ScacchiPainter.Printing
{
    using OpenReports;

    public static class Pdf
    {
        /// <summary>
        /// Each call builds a new, empty table named "problemi", so rows from one print never carry
        /// over into another.
        /// </summary>
        public static DataTable GetReportDt()
        {
            var dt = new DataTable("problemi");

            dt.Columns.Add(DtColumns.ID, typeof (long));
            dt.Columns.Add(DtColumns.Nome, typeof (string));
            dt.Columns.Add(DtColumns.Tipo, typeof (string));
            dt.Columns.Add(DtColumns.Pezzi, typeof (string));
            dt.Columns.Add(DtColumns.Source, typeof (string));
            dt.Columns.Add(DtColumns.Data, typeof (DateTime));
            dt.Columns.Add(DtColumns.Gemelli, typeof (string));
            dt.Columns.Add(DtColumns.Soluzione, typeof (string));
            dt.Columns.Add(DtColumns.PrizeDesc, typeof (string));
            dt.Columns.Add(DtColumns.Diagramma, typeof (byte[]));
            dt.Columns.Add(DtColumns.FairyConditions, typeof (string));
            dt.Columns.Add(DtColumns.FairyPieces, typeof (string));
            dt.Columns.Add(DtColumns.PersonalID, typeof(string));
            return dt;
        }

        public static void PrintAllPosition(DatabasePositions myDbPositions, Board board)
        {
            // Every print reuses this one temp file, deleting any earlier copy first. The deletion
            // sits outside the try block, so an exception from it reaches the caller rather than
            // the message box.
            var preview = Path.GetTempPath() + @"stampascacchipainter.pdf";
            if (File.Exists(preview))
            {
                File.Delete(preview);
            }

            var ds = new DataSet();
            var dt = GetReportDt();
            ds.Tables.Add(dt);
            foreach (var p in myDbPositions)
            {
                // A fresh 400x400 board copies the caller's display settings, so every diagram has
                // the same size whatever the on-screen board's size.
                var templateBoard = new Board(new Size(400, 400), board.PieceLookName, board.ShowFairyInfos);
                templateBoard.BlackCellsColor = board.BlackCellsColor;
                templateBoard.BorderStyle = board.BorderStyle;
                templateBoard.MarginStyle = board.MarginStyle;
                templateBoard.PieceLookName = board.PieceLookName;
                templateBoard.WhiteCellsColor = board.WhiteCellsColor;
                var immagine = templateBoard.GetCompleteBoard(p);

                var nRow = dt.NewRow();
                nRow[DtColumns.ID] = 1;
                if (p.Composers.Count > 0)
                {
                    var nome = "";
                    // Each name is followed by ", ", and the trailing separator is stripped
                    // afterwards. For example, "A B, C D, " becomes "A B, C D," after Trim and "A
                    // B, C D" after Trim(',').
                    for (int i = 0; i < p.Composers.Count; i++)
                    {
                        nome += p.Composers[i].NameAndSurname + ", ";
                    }
                    nome = nome.Trim().Trim(',');
                    nRow[DtColumns.Nome] = nome;
                }
                else
                    nRow[DtColumns.Nome] = "";

                nRow[DtColumns.Soluzione] = p.Note;
                nRow[DtColumns.Source] = p.Source;
                nRow[DtColumns.Data] = p.Date;
                nRow[DtColumns.PrizeDesc] = p.GetCompletePrizeDescription();
                nRow[DtColumns.Tipo] = p.ProblemInfo.GetShortDesc() + " " + p.ProblemInfo.Moves;
                nRow[DtColumns.Pezzi] = "(" + p.WhitePiecesCount + "+" + p.BlackPiecesCount + ")";
                // A null Twins list leaves an empty string. Each twin ends with a newline, and
                // unlike the conditions below, this text is not trimmed.
                var strgemelli = "";
                if (p.Twins != null)
                    foreach (var c in p.Twins)
                    {
                        strgemelli = strgemelli + c + "\n";
                    }
                nRow[DtColumns.Gemelli] = strgemelli;
                nRow[DtColumns.Diagramma] = ScacchiPainter.Core.GDI.Utility.imageToByteArray(immagine, ImageFormat.Jpeg);
                // The row keeps only the encoded bytes, so the bitmap can be released once they
                // are taken.
                immagine.Dispose();
                var condizioni = "";
                foreach (var c in p.Conditions)
                {
                    condizioni = condizioni + c + "\n";
                }
                nRow[DtColumns.FairyConditions] = condizioni.Trim();

                var infopezzi = "";
                var lastAtt = PieceAttributes.None;
                var lastTipo = "";
                // Only pieces with a fairy type or attribute are listed. Sorting by attribute and
                // then by type puts equal pieces next to each other, so a header is written only
                // when the group changes, followed by the locations.
                var qpezzi = from c in p.Pieces where (!string.IsNullOrEmpty(c.FairyType) || c.FairyAttribute != PieceAttributes.None) orderby c.FairyAttribute, c.FairyType select c;
                foreach (var fpc in qpezzi)
                {
                    if (fpc.FairyAttribute != PieceAttributes.None)
                    {
                        // Example: two pieces with the same attribute and no type produce one
                        // "\nName: " header followed by both locations. A second header appears
                        // only when the attribute differs from the previous piece's.
                        if (lastAtt != fpc.FairyAttribute)
                            infopezzi = infopezzi + "\n" + Enum.GetName(typeof (PieceAttributes), fpc.FairyAttribute) +
                                        ": ";
                    } 
                    if (!string.IsNullOrEmpty(fpc.FairyType))
                    {
                        // A type description is repeated when the attribute changes, even if the
                        // type is the same, because the attribute header starts a new group.
                        if (lastTipo != fpc.FairyType || lastAtt != fpc.FairyAttribute)
                        {
                            // SingleOrDefault throws if more than one entry has this code. If no
                            // entry matches, it returns null and the next line throws. Either way
                            // the exception leaves the method before the try block.
                            var f =
                                FairyPieces.Instance.Lista.Where(a => a.Codice == fpc.FairyType).SingleOrDefault();
                            infopezzi = infopezzi + "\n" + f.Descrizione + " ";
                        }
                    }

                    infopezzi = infopezzi + fpc.Location.ToShortString() + " ";
                    lastAtt = fpc.FairyAttribute;
                    lastTipo = fpc.FairyType;
                }
                // Trim removes the leading newline that the first header added.
                nRow[DtColumns.FairyPieces] = infopezzi.Trim();
                nRow[DtColumns.PersonalID] = p.PersonalID;
                dt.Rows.Add(nRow);
            }

            try
            {
                // The template path is relative, so it resolves against the process's current
                // working directory.
                var prt = new Engine("report/modello.xml");
                prt.SetDataSource(ds);


                // StartPreview runs only after RenderPDF returns, and any exception from either
                // call is shown in a message box instead of being rethrown.
                prt.RenderPDF(preview);
                StartPreview(preview);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// On Unix the file is passed as an argument to evince, started without the shell. The
        /// Windows cases and the default case start the PDF path itself as the process, which
        /// depends on the system resolving the file to a viewer. On WinCE, MacOSX and Xbox no
        /// preview is opened.
        /// </summary>
        private static void StartPreview(string filename)
        {
            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.WinCE:
                    break;
                case PlatformID.MacOSX:
                    break;
                case PlatformID.Unix:
                    var evince = new Process();
                    evince.StartInfo.FileName = "evince";
                    evince.StartInfo.Arguments = filename;
                    evince.StartInfo.UseShellExecute = false;
                    evince.Start();
                    break;
                case PlatformID.Win32NT:
                    var ntViewer = new Process();
                    ntViewer.StartInfo.FileName = filename;
                    ntViewer.Start();
                    break;
                case PlatformID.Win32S:
                    var win32sViewer = new Process();
                    win32sViewer.StartInfo.FileName = filename;
                    win32sViewer.Start();
                    break;
                case PlatformID.Win32Windows:
                    var win9xViewer = new Process();
                    win9xViewer.StartInfo.FileName = filename;
                    win9xViewer.Start();
                    break;
                case PlatformID.Xbox:
                    break;
                default:
                    var viewer = new Process();
                    viewer.StartInfo.FileName = filename;
                    viewer.Start();
                    break;
            }
        }

        /// <summary>
        /// These names are used both to define the columns and to fill each row, so a column
        /// renamed here changes in both places at once.
        /// </summary>
        public static class DtColumns
        {
            public const string ID = "ID";
            public const string Nome = "Nome";
            public const string Tipo = "Tipo";
            public const string Pezzi = "Pezzi";
            public const string Source = "Source";
            public const string Data = "Data";
            public const string Gemelli = "Gemelli";
            public const string Soluzione = "Soluzione";
            public const string PrizeDesc = "PrizeDesc";
            public const string Diagramma = "Diagramma";
            public const string FairyConditions = "FairyConditions";
            public const string FairyPieces = "FairyPieces";
            public const string PersonalID = "PersonalID";
        }
    }
}
