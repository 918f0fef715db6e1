// Stand-in for iTextSharp (stubs/iTextSharp): solo i membri che chiama 001_OpenReports; il disegno lo fa PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Fonts;

namespace iTextSharp.text
{
    /// <summary>
    /// Registro dei font TrueType (.ttf) trovati nelle cartelle; PDFsharp li riceve dal suo font resolver
    /// </summary>
    public static class FontFactory
    {
        public const string WINANSI = "Cp1252";

        private static readonly RisolutoreFont _risolutore = new RisolutoreFont();

        static FontFactory()
        {
            GlobalFontSettings.FontResolver = _risolutore;
        }

        /// <summary>
        /// Nomi registrati, in minuscolo ("dejavu sans bold"), nell'ordine di registrazione
        /// </summary>
        public static ICollection<string> RegisteredFonts
        {
            get { return _risolutore.Nomi.AsReadOnly(); }
        }

        /// <summary>
        /// Only *.ttf files are scanned, while iTextSharp also registers other font files such as
        /// .otf, .ttc and .afm. The count returned covers only names new to the registry, so a face
        /// whose name is already registered replaces the old one without being counted.
        /// </summary>
        public static int RegisterDirectory(string dir, bool scanSubdirectories)
        {
            int prima = _risolutore.Nomi.Count;
            foreach (string file in Directory.GetFiles(dir, "*.ttf", scanSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                _risolutore.Registra(file);
            }
            return _risolutore.Nomi.Count - prima;
        }

        /// <summary>
        /// Il carattere si risolve quando si scrive: un nome registrato, una sua famiglia,
        /// o per i nomi standard (helvetica, times, courier) una faccia registrata sans, serif o mono
        /// </summary>
        public static Font GetFont(string fontname, string encoding, bool embedded, float size)
        {
            // This stub ignores encoding and embedded and keeps only the name and size, unlike
            // iTextSharp, which uses both to build the font's BaseFont. Here the face is found
            // only when text is drawn, through ResolveTypeface.
            return new Font(fontname, size);
        }

        private class RisolutoreFont : IFontResolver
        {
            private class Faccia
            {
                public string Famiglia, File;
                public bool Grassetto, Corsivo;
            }

            internal readonly List<string> Nomi = new List<string>();
            private readonly Dictionary<string, Faccia> _facce = new Dictionary<string, Faccia>();

            internal void Registra(string file)
            {
                string[] nomi;
                try
                {
                    nomi = LeggiNomi(file);
                }
                catch (Exception)
                {
                    return;
                }
                if (nomi[0] == null)
                    return;
                string famiglia = nomi[0].ToLower(), stile = (nomi[1] ?? "").ToLower();
                string nome = new[] { "regular", "book", "normal", "roman", "" }.Contains(stile) ? famiglia : famiglia + " " + stile;
                if (!_facce.ContainsKey(nome))
                    Nomi.Add(nome);
                _facce[nome] = new Faccia { Famiglia = famiglia, File = file, Grassetto = stile.Contains("bold"), Corsivo = stile.Contains("italic") || stile.Contains("oblique") };
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                string nome = familyName.ToLower();
                if (!_facce.TryGetValue(nome, out Faccia f))
                {
                    var famiglie = _facce.Values.Select(x => x.Famiglia).Distinct().OrderBy(x => x.Length).ToList();
                    string genere = nome.Contains("courier") || nome.Contains("mono") ? "mono" : nome.Contains("times") || nome.Contains("serif") ? "serif" : "sans";
                    string famiglia = famiglie.FirstOrDefault(x => x == nome)
                        ?? famiglie.FirstOrDefault(x => x.Contains(genere) && (genere == "mono" || !x.Contains("mono")) && (genere != "serif" || !x.Contains("sans")))
                        ?? famiglie.FirstOrDefault();
                    if (famiglia == null)
                        return null;
                    var facce = _facce.Values.Where(x => x.Famiglia == famiglia).ToList();
                    f = facce.FirstOrDefault(x => x.Grassetto == isBold && x.Corsivo == isItalic)
                        ?? facce.FirstOrDefault(x => !x.Grassetto && !x.Corsivo) ?? facce[0];
                }
                return new FontResolverInfo(f.File, isBold && !f.Grassetto, isItalic && !f.Corsivo);
            }

            public byte[] GetFont(string faceName)
            {
                return System.IO.File.ReadAllBytes(faceName);
            }

            /// <summary>
            /// Famiglia (nameID 1) e stile (nameID 2) dalla tabella "name" del file TrueType
            /// </summary>
            private static string[] LeggiNomi(string file)
            {
                var nomi = new string[2];
                using (var r = new BinaryReader(System.IO.File.OpenRead(file)))
                {
                    Func<int> u16 = () => r.ReadByte() << 8 | r.ReadByte();
                    r.BaseStream.Position = 4;
                    int tabelle = u16();
                    for (int i = 0; i < tabelle; i++)
                    {
                        r.BaseStream.Position = 12 + 16 * i;
                        if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "name")
                            continue;
                        r.BaseStream.Position += 4;
                        long inizio = (long)u16() << 16 | (long)u16();
                        r.BaseStream.Position = inizio + 2;
                        int quanti = u16();
                        long testi = inizio + u16();
                        for (int k = 0; k < quanti; k++)
                        {
                            r.BaseStream.Position = inizio + 6 + 12 * k;
                            int piattaforma = u16();
                            u16(); // codifica
                            int lingua = u16(), id = u16(), lunghezza = u16(), posizione = u16();
                            if ((id == 1 || id == 2) && (nomi[id - 1] == null || piattaforma == 3 && lingua == 0x409))
                            {
                                r.BaseStream.Position = testi + posizione;
                                byte[] b = r.ReadBytes(lunghezza);
                                nomi[id - 1] = piattaforma == 1 ? Encoding.ASCII.GetString(b) : Encoding.BigEndianUnicode.GetString(b);
                            }
                        }
                    }
                }
                return nomi;
            }
        }
    }
}
