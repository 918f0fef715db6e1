/*
 * Checks PDF output from the position printer and from the OpenReports Engine by inspecting the
 * files with the pdfinfo, pdftotext and pdfimages tools. Most tests build a one-band A4 template,
 * bind it to a small DataTable and render to a temporary file; template coordinates are
 * millimetres while the tools report points. Working directory and culture changes are undone in
 * finally blocks.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using OpenReports;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;
using ScacchiPainter.Printing;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class PrintingTests
    {
        private static readonly string Programma = Path.Combine(Radice(), "002_ScacchiPainter");

        /// <summary>
        /// Runs once before the class's first test; the Guid keeps the folder unique, and
        /// prepending it to PATH makes the evince link win the lookup.
        /// </summary>
        static PrintingTests()
        {
            // Pdf apre l'anteprima con evince, che qui manca, e mostra ogni errore in un messaggio: al suo posto /bin/true
            string visore = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Esegui("ln", "-s /bin/true " + Path.Combine(visore, "evince"));
            Environment.SetEnvironmentVariable("PATH", visore + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        private static string Radice()
        {
            var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(PrintingTests).Assembly.Location));
            while (!File.Exists(Path.Combine(dir.FullName, "ScacchiPainter.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Runs a tool without a shell and returns its standard output; reading to the end before
        /// WaitForExit keeps a full pipe from stalling the child.
        /// </summary>
        private static string Esegui(string comando, string argomenti)
        {
            var p = Process.Start(new ProcessStartInfo(comando, argomenti) { UseShellExecute = false, RedirectStandardOutput = true });
            string uscita = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return uscita;
        }

        private static PositionInfo Posizione(string fen, string compositore)
        {
            var p = new PositionInfo(fen) { Source = "Die Schwalbe", Note = "1.Rh8! ..." };
            p.Composers.Add(new ProblemComposer { NameAndSurname = compositore });
            return p;
        }

        [Fact]
        public void PrintAllPositionPrintsOnePagePerPositionWithItsComposer()
        {
            var db = new DatabasePositions { Posizione("4k3/8/8/8/8/8/4P3/4K2R", "Mario Rossi"), Posizione("8/8/3k4/8/8/8/8/R3K3", "Anna Bianchi") };
            // Pdf.PrintAllPosition takes no file name; the asserts read its result from this fixed
            // temp path.
            string pdf = Path.GetTempPath() + "stampascacchipainter.pdf";
            string prima = Environment.CurrentDirectory;
            try
            {
                // Pdf apre report/modello.xml dalla cartella corrente, come il programma dalla cartella dell'exe
                Environment.CurrentDirectory = Programma;
                Pdf.PrintAllPosition(db, new Board(new Size(400, 400), "standard", true));
            }
            finally
            {
                Environment.CurrentDirectory = prima;
            }

            // pdfinfo prints a Pages line; below, -f and -l limit pdftotext to one page and the
            // trailing "-" sends text to standard output.
            Assert.Matches(@"Pages:\s+2\n", Esegui("pdfinfo", pdf));
            Assert.Contains("Mario Rossi", Esegui("pdftotext", "-f 1 -l 1 " + pdf + " -"));
            Assert.Contains("Anna Bianchi", Esegui("pdftotext", "-f 2 -l 2 " + pdf + " -"));
        }

        /// <summary>
        /// Scrive un PDF di una pagina, con i dettagli dati in millimetri, sulla tabella t di una riga
        /// </summary>
        private static string Stampa(string dettagli, DataTable t)
        {
            return Stampa(new Engine(Modello(dettagli, "0.1.1.0")), t);
        }

        private static string Stampa(Engine engine, DataTable t)
        {
            // Every caller names its table t, matching binding='t' on DocumentReport in Modello.
            var ds = new DataSet();
            ds.Tables.Add(t);
            engine.SetDataSource(ds);
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            engine.RenderPDF(pdf);
            return pdf;
        }

        private static XDocument Modello(string dettagli, string versione)
        {
            // Every band but Details gets zero height and is not printed, so on the 210 x 297 mm
            // page with zero margins the Details content sits at exactly the millimetre
            // coordinates given.
            string vuoto = "Height='0' NewPageBefore='false' Print='false'";
            return XDocument.Parse(
                "<OpenReports Version='" + versione + "' Name='prova'><DocumentSettings><DocumentName>prova</DocumentName><Author>a</Author>" +
                "<Height>297</Height><Width>210</Width><Orientation>Portrait</Orientation><Margins Top='0' Bottom='0' Left='0' Right='0' /></DocumentSettings>" +
                "<DocumentCover Print='false' /><DocumentReport id='r' binding='t' type='Master'><ReportHeader " + vuoto + " /><PageHeader " + vuoto + " />" +
                "<ReportBody><Details id='d' Height='200' NewPageBefore='false' Print='true'>" + dettagli + "</Details></ReportBody>" +
                "<ReportFooter " + vuoto + " /><PageFooter " + vuoto + " /></DocumentReport><DocumentRearCover Print='false' /></OpenReports>");
        }

        [Fact]
        public void TemplateOfAnotherVersionIsRejected()
        {
            Assert.ThrowsAny<Exception>(() => new Engine(Modello("", "0.1.0.0")));
        }

        [Fact]
        public void ByteArrayColumnIsDrawnAsTheImageItHolds()
        {
            var t = new DataTable("t");
            t.Columns.Add("foto", typeof(byte[]));
            // A blank 30 x 20 pixel bitmap turned into PNG bytes, so its pixel size can be checked
            // in the PDF.
            t.Rows.Add(new object[] { ScacchiPainter.Core.GDI.Utility.imageToByteArray(new Bitmap(30, 20), ImageFormat.Png) });
            t.Rows.Add(DBNull.Value); // una cella vuota non ferma la stampa
            // Both boxes show the same bytes: 60 x 40 mm with default settings, and 90 x 20 mm
            // with aspect ratio off.
            string immagini = "<Image id='i' Binding='foto' X='10' Y='10' Width='60' Height='40' />" +
                              "<Image id='s' Binding='foto' X='10' Y='60' Width='90' Height='20' KeepAspectRatio='false' />";

            string elenco = Esegui("pdfimages", "-list " + Stampa(immagini, t));

            // This matches page 1, image 0, 30 x 20 pixels, so the bytes are embedded at their own
            // size; for the stretched one, 90 mm is about 3.54 in, giving about 8.5 ppi, and 20 mm
            // about 0.79 in, giving about 25.4 ppi.
            Assert.Matches(@"\n\s*1\s+0\s+image\s+30\s+20\s", elenco);
            // stirata senza proporzioni riempie il riquadro di 90 x 20 mm: 30 px su 90 mm, 20 px su 20 mm (x-ppi 8, y-ppi 25)
            Assert.Matches(@"\n\s*1\s+\d+\s+image\s+30\s+20\s.*\s8\s+25\s", elenco);
        }

        [Fact]
        public void TextWrapsOnWordsInsideItsAreaWithTheAlignmentAsked()
        {
            const string testo = "alfa beta gamma delta epsilon zeta eta theta iota kappa lambda mu";
            var t = new DataTable("t");
            t.Columns.Add("testo", typeof(string));
            t.Rows.Add(testo);
            // Two 60 mm wide areas, right-aligned from 0 to 60 mm and justified from 100 to 160
            // mm, with a gap from 60 to 100 mm.
            string aree = "<TextArea id='destra' Binding='testo' X='0' Y='0' Width='60' Height='40' TextAlign='Right' />" +
                          "<TextArea id='giustificato' Binding='testo' X='100' Y='0' Width='60' Height='40' TextAlign='Justified' />";

            // parole con le loro x in punti (1 mm = 842/297 pt), raggruppate in righe dalla y
            string html = Esegui("pdftotext", "-bbox " + Stampa(aree, t) + " -");
            var parole = Regex.Matches(html, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"([0-9.]+)\" yMax=\"[0-9.]+\">([^<]*)<")
                .Cast<Match>().Select(m => new { X0 = Num(m, 1), Y = Num(m, 2), X1 = Num(m, 3), Parola = m.Groups[4].Value }).ToList();
            // Points per millimetre: 842 pt of A4 height over 297 mm, about 2.835.
            double mm = 842 / 297.0;
            // Words left of 80 mm, inside the gap, belong to the right-aligned area; rounding yMin
            // groups the words of one line, and GroupBy keeps the order in which pdftotext emits
            // them.
            var destra = parole.Where(p => p.X0 < 80 * mm).GroupBy(p => Math.Round(p.Y)).ToList();
            var giustificato = parole.Where(p => p.X0 > 80 * mm).GroupBy(p => Math.Round(p.Y)).ToList();

            Assert.True(destra.Count > 1);
            Assert.Equal(testo, string.Join(" ", destra.SelectMany(r => r.Select(p => p.Parola))));
            // Each right-aligned line must end at 60 mm, about 170.1 pt, allowing 1.5 pt short and
            // 0.5 pt over.
            Assert.All(destra, r => Assert.InRange(r.Max(p => p.X1), 60 * mm - 1.5, 60 * mm + 0.5));
            Assert.Equal(testo, string.Join(" ", giustificato.SelectMany(r => r.Select(p => p.Parola))));
            // Justified lines start at 100 mm, about 283.5 pt; all but the last also reach 160 mm,
            // about 453.6 pt, while the last, not stretched, stays at least 10 pt short.
            Assert.All(giustificato, r => Assert.InRange(r.Min(p => p.X0), 100 * mm - 0.5, 100 * mm + 1.5));
            Assert.All(giustificato.Take(giustificato.Count - 1), r => Assert.InRange(r.Max(p => p.X1), 160 * mm - 1.5, 160 * mm + 0.5));
            Assert.True(giustificato.Last().Max(p => p.X1) < 160 * mm - 10);
        }

        [Fact]
        public void PageBandsNumberEachPageOfTheTotalAndParametersBindInsideRows()
        {
            // With a 200 mm Details band two rows cannot share a 297 mm page, so three rows give
            // three pages.
            var t = new DataTable("t");
            t.Columns.Add("testo", typeof(string));
            t.Rows.Add("riga 1");
            t.Rows.Add("riga 2");
            t.Rows.Add("riga 3");
            var modello = Modello("<TextArea id='r' Binding='testo' X='0' Y='0' Width='50' Height='10' />" +
                                  "<TextArea id='t' Binding='{titolo}' X='100' Y='0' Width='50' Height='10' />", "0.1.1.0");
            var report = modello.Root.Element("DocumentReport");
            report.Element("PageHeader").SetAttributeValue("Height", "100"); // non stampata: non occupa spazio
            report.Element("ReportFooter").ReplaceWith(XElement.Parse("<ReportFooter Height='10' NewPageBefore='false' Print='true'><TextArea id='f' X='0' Y='0' Width='50' Height='10'>fine</TextArea></ReportFooter>"));
            // The page footer binds {page} and {pages} through Format, giving "pagina 2" and "di
            // 3" on the second page.
            report.Element("PageFooter").ReplaceWith(XElement.Parse("<PageFooter Height='10' NewPageBefore='false' Print='true'>" +
                "<TextArea id='p' Binding='{page}' Format='pagina {0}' X='0' Y='0' Width='50' Height='10' /><TextArea id='n' Binding='{pages}' Format='di {0}' X='100' Y='0' Width='50' Height='10' /></PageFooter>"));
            modello.Root.Element("DocumentSettings").Add(XElement.Parse("<Parameters><Parameter Name='titolo' Type='String' /></Parameters>"));
            var engine = new Engine(modello);
            engine.Parameters.Add(new DocumentSettings.Parameter("titolo", FieldType.String) { Value = "Rassegna" });

            string pdf = Stampa(engine, t);

            Assert.Matches(@"Pages:\s+3\n", Esegui("pdfinfo", pdf));
            for (int n = 1; n <= 3; n++)
            {
                // Crops the top 60 pt, about 21 mm, of page n, where row n and the parameter value
                // must both appear.
                string cima = Esegui("pdftotext", "-f " + n + " -l " + n + " -x 0 -y 0 -W 600 -H 60 " + pdf + " -");
                Assert.Contains("riga " + n, cima);
                Assert.Contains("Rassegna", cima);
                // The strip from 780 pt down to the page end at 842 pt holds the 10 mm page
                // footer, about 28 pt high.
                Assert.Matches("pagina " + n + @"\s+di 3", Esegui("pdftotext", "-f " + n + " -l " + n + " -y 780 -W 600 -H 62 " + pdf + " -"));
            }
            Assert.Contains("fine", Esegui("pdftotext", "-f 3 -l 3 " + pdf + " -"));
        }

        [Fact]
        public void FractionalMillimetresReadAlikeUnderACommaDecimalCulture()
        {
            // Under it-IT the decimal separator is a comma, so the template's 10.5 must still read
            // as 10.5 mm.
            var t = new DataTable("t");
            t.Columns.Add("testo", typeof(string));
            t.Rows.Add("alfa");
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            string pdf;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                pdf = Stampa("<TextArea id='a' Binding='testo' X='10.5' Y='0' Width='60.5' Height='10' />", t);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }

            var m = Regex.Match(Esegui("pdftotext", "-bbox " + pdf + " -"), "xMin=\"([0-9.]+)\"");
            // The word's left edge must sit at 10.5 mm, about 29.8 pt, within half a point.
            Assert.InRange(Num(m, 1), 10.5 * 842 / 297 - 0.5, 10.5 * 842 / 297 + 0.5);
        }

        private static double Num(Match m, int gruppo)
        {
            // pdftotext writes numbers with a dot, so they are parsed with the invariant culture.
            return double.Parse(m.Groups[gruppo].Value, CultureInfo.InvariantCulture);
        }
    }
}
