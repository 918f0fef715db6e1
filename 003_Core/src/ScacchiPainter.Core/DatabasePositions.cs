/*
 * Holds a list of chess problem positions and converts it to and from three file formats: a
 * fixed-width binary file with one position (LoadFromSP/SaveSP), an XML database
 * (LoadFromSPX/SaveSPX), and a binary multi-position file whose texts sit in blocks reached by
 * offsets (LoadFromProblemiste/SaveProblemiste). The path constructor picks a loader from the file
 * extension through Extensions. Each loader builds PositionInfo objects and appends them to this
 * list, while the savers walk the list (or, for SaveSP, one given position) and write the matching
 * layout. Board cells move between a flat 64-entry array and column/row enums by division by 8:
 * the SP layout starts at row index 7 and the Problemiste layout at row index 0. The XML loader
 * also reads the root's lastIndex, name and version, and that version then decides whether RTF
 * solutions and cell decorators are read.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace ScacchiPainter.Core
{
    public class DatabasePositions : List<PositionInfo>
    {
        #region "Proprietà"
        /// <summary>
        /// This value is only stored and exchanged with the lastIndex attribute of the SPX root
        /// element; nothing else in this class reads or changes it.
        /// </summary>
        private int _lastIndex = 0;
        public int lastIndex
        {
            get { return _lastIndex; }
            set { _lastIndex = value; }
        }
        
        
        /// <summary>
        /// This is the default database name. LoadFromSPX replaces it from the root "name"
        /// attribute and SaveSPX writes it back.
        /// </summary>
        private string _name = "Scacchi Painter 2 Database";
        public Version DbVersion
        {
            get { return this._version; }
            set { this._version = value; }
        }
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        #endregion

        //Metodi Costruttori
        #region "Metodi Costruttori"

        public DatabasePositions()
        {
            // The database starts with no positions; Name, DbVersion and lastIndex keep their
            // field initialisers.
            this.Clear();
        }

        public DatabasePositions(string nomefile)
        {
            // A missing file yields an empty database rather than an exception.
            if (!File.Exists(nomefile))
            {
                this.Clear();
                return;
            }

            string estensione = Path.GetExtension(nomefile);

            // With an unsupported extension, or a type the switch does not handle, construction
            // ends with the list empty and no error.
            if (Extensions.IsExtensionSupported(estensione))
            {
                // Each loader appends to this list. The list is empty at this point, so
                // LoadFromProblemiste can pair its offset lists with this[i] by index.
                switch (Extensions.GetSupportedFileTypeFromExtension(estensione).ExtensionType)
                {
                    case Extensions.SupportedExtension.ScacchiPainter_1_5:
                        this.LoadFromSP(nomefile);
                        break;
                    case Extensions.SupportedExtension.ScacchiPainter_2:
                        this.LoadFromSPX(nomefile);
                        break;
                    case Extensions.SupportedExtension.Problemiste:
                        this.LoadFromProblemiste(nomefile);
                        break;
                }
            }

        }
        #endregion

        //Metodi Pubblici
        #region "Metodi Pubblici"

        //Metodi ScacchiPainter
        #region "Metodi ScacchiPainter"
        private void LoadFromSP(string nomefile)
        {
            // The SP layout holds a single position: 64 Int16 cell codes (128 bytes), a 46-byte
            // name, one skipped byte, an 8-byte date, four 55-byte text fields, then the note up
            // to end of file. All text is decoded as ASCII and trimmed of its padding. Stipulation
            // type and move count are not stored in this format, so every loaded position is set
            // to Direct with 2 moves.
            PositionInfo info = new PositionInfo();

            using BinaryReader file = new BinaryReader(File.Open(nomefile, FileMode.Open));
            // After the fixed fields, dim is used to size the note, which takes every remaining
            // byte.
            long dim = file.BaseStream.Length;
            long pos = file.BaseStream.Position;
            // posizioni[i] holds the code for cell number i + 1 in the decoding loop below.
            Int16[] posizioni = new Int16[64];
            for (int i = 0; i < 64; i++)
            {
                posizioni[i] = file.ReadInt16();
            }
            ProblemComposer compositore = new ProblemComposer();
            byte[] nomeBytes = file.ReadBytes(46);
            compositore.NameAndSurname = Encoding.ASCII.GetString(nomeBytes).Trim();
            // This is a separator byte; SaveSP writes a single space here.
            file.ReadByte();
            string dataEmpo = Encoding.ASCII.GetString(file.ReadBytes(8)).Trim();
            // The date is stored as month, day and two-digit year. If '/' does not split it, '.'
            // and then '_' are tried.
            string[] valori = dataEmpo.Split('/');
            if (valori.Length == 1)
            {
                valori = dataEmpo.Split('.');
            }
            if (valori.Length == 1)
            {
                valori = dataEmpo.Split('_');
            }
            try
            {
                // For example, "03/15/07" gives valori {"03","15","07"} and the date 2007-03-15.
                // Too few parts, non-numeric text or an impossible date throws, and the date falls
                // back to today.
                info.Date = new DateTime(2000 + Convert.ToInt32(valori[2]), Convert.ToInt32(valori[0]), Convert.ToInt32(valori[1]));
            }
            catch (Exception)
            {
                info.Date = DateTime.Now.Date;
            }
            if (info.Date == DateTime.MinValue)
            {
                info.Date = DateTime.Now;
            }
            compositore.Address = Encoding.ASCII.GetString(file.ReadBytes(55)).Trim();
            compositore.City = Encoding.ASCII.GetString(file.ReadBytes(55)).Trim();
            compositore.Phone = Encoding.ASCII.GetString(file.ReadBytes(55)).Trim();
            info.Composers.Add(compositore);
            info.Source = Encoding.ASCII.GetString(file.ReadBytes(55)).Trim();
            info.ProblemInfo.StipulationType = ProblemStipulationsType.Direct;
            info.ProblemInfo.Moves = 2;
            pos = file.BaseStream.Position;
            // Everything after the source field is the note, so its length is the stream length
            // minus the current offset.
            long dimsol = dim - pos;
            info.Note = Encoding.ASCII.GetString(file.ReadBytes((int)dimsol)).Trim();

            // From here on only posizioni is decoded, so the reader is no longer needed.
            file.Close();
            // cntpos is the 1-based cell number. It is incremented before use, so the first code
            // belongs to cell 1.
            int cntpos = 0;
            foreach (Int16 pezzo in posizioni)
            {
                cntpos++;
                if (pezzo != 0)
                {
                    PieceRotation rotazPezzo = PieceRotation.NoRotation;
                    int div;
                    int resto = 0;
                    // Cell number to coordinates: cell 1 gives div 0 and resto 1, hence column 0
                    // and row index 7. Cell 8 gives resto 0, which becomes resto 8 with div 0,
                    // hence column 7, row index 7. Cell 9 gives column 0, row index 6. The first
                    // eight codes therefore fill row index 7, and later codes move down the rows.
                    div = Math.DivRem(cntpos, 8, out resto);
                    if (resto == 0)
                    {
                        resto = 8;
                        div--;
                    }
                    resto--;
                    div = 7 - div;
                    // The sign and size of the code carry the rotation. From -1 to -30 the piece
                    // is UpsideDown, below -30 it is Counterclockwise90, above 30 it is
                    // Clockwise90, and any other code is NoRotation.
                    if ((pezzo < 0) && (pezzo >= -30))
                    {
                        rotazPezzo = PieceRotation.UpsideDown;
                    }
                    if ((pezzo < -30))
                    {
                        rotazPezzo = PieceRotation.Counterclockwise90;
                    }
                    if ((pezzo > 30))
                    {
                        rotazPezzo = PieceRotation.Clockwise90;
                    }
                    // Removing the sign and the 30 offset leaves the base code. For example, -42
                    // becomes 12.
                    int abspezzo = Math.Abs(Convert.ToInt32(pezzo));
                    if (abspezzo > 30)
                    {
                        abspezzo = abspezzo - 30;
                    }

                    int colore;
                    int tipo = 0;
                    // The tens digit plus one is the colour and the units digit is the type, so
                    // base code 12 gives colour 2 and type 2.
                    colore = Math.DivRem(abspezzo, 10, out tipo) + 1;
                    // A units digit of 0 marks a horse: the colour drops back by one and the
                    // rotation steps forward one enum member. For example, 20 gives colour 2, type
                    // Horse and the member after NoRotation. SaveSP produces this form for horses
                    // turned by 45 or 135 degrees.
                    if (tipo == 0)
                    {
                        colore--;
                        rotazPezzo = rotazPezzo + 1;
                        tipo = (int)PieceTypes.Horse;
                    }

                    // Type, colour, column and row are plain casts of the decoded integers, so
                    // they depend on the numeric values of PieceTypes, PieceColors, CellColumns
                    // and CellRows.
                    Piece pez = new Piece((PieceTypes)(tipo), (PieceColors)(colore), (CellColumns)(resto), (CellRows)(div), rotazPezzo);
                    info.AddPiece(pez);
                }
            }
            // The position is appended, so loading adds one entry to whatever the list already
            // holds.
            this.Add(info);
        }
        /// <summary>
        /// This writes only the given position, not this list, in the layout LoadFromSP reads. The
        /// cell codes below are built as the exact inverse of that loader's decoding.
        /// </summary>
        public void SaveSP(string filename, PositionInfo pos)
        {
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }
            using BinaryWriter file = new BinaryWriter(File.Open(filename, FileMode.Create), Encoding.ASCII);    // campi a larghezza fissa, letti in ASCII da LoadFromSP
            Int16[] posiz = new Int16[64];

            // Cells are visited in the order LoadFromSP reads them. posiz[i - 1] is cell i, and
            // the DivRem steps repeat the loader's mapping, so entry 0 is column 0, row index 7.
            for (int i = 1; i <= 64; i++)
            {
                int div = 0;
                int resto = 0;
                div = Math.DivRem(i, 8, out resto);
                if (resto == 0)
                {
                    resto = 8;
                    div = div - 1;
                }
                resto = resto - 1;
                div = 7 - div;
                Piece px = pos.GetPieceAtPosition(new CellLocation((CellColumns)(resto), (CellRows)(div)));
                if (px == null)
                {
                    posiz[i - 1] = 0;
                }
                else
                {
                    // A piece is stored as type + 10 * colour - 10, so type 2 with colour 2 gives
                    // 12. A horse turned by 45 or 135 degrees is stored with type digit 0 and its
                    // rotation stepped back one enum member. The loader undoes this by stepping
                    // the rotation forward again.
                    int valpezzo = (int)px.Type;
                    PieceRotation rotazione = px.Rotation;
                    if (px.Type == PieceTypes.Horse)
                    {
                        if (rotazione == PieceRotation.Clockwise45 || rotazione == PieceRotation.Clockwise135 || rotazione == PieceRotation.Counterclockwise45 || rotazione == PieceRotation.Counterclockwise135)
                        {

                            valpezzo = 10;
                            rotazione = rotazione - 1;
                        }
                    }
                    int colorepezzo = (int)px.Color;
                    valpezzo = valpezzo + (colorepezzo * 10) - 10;
                    // UpsideDown negates the code, Clockwise90 adds 30, and Counterclockwise90
                    // gives -(code + 30). For example, 12 turned counterclockwise becomes -42,
                    // which the loader reads back as 12 with that rotation. Other rotations leave
                    // the code unchanged.
                    if (rotazione == PieceRotation.UpsideDown)
                    {
                        valpezzo = -valpezzo;
                    }
                    if (rotazione == PieceRotation.Clockwise90)
                    {
                        valpezzo = valpezzo + 30;
                    }
                    if (rotazione == PieceRotation.Counterclockwise90)
                    {
                        valpezzo = -valpezzo - 30;
                    }
                    posiz[i - 1] = (Int16)(valpezzo);
                }



            }
            if (pos != null)    // i dati scritti sono quelli di pos, anche se l'elenco è vuoto
            {
                foreach (Int16 ipos in posiz)
                {
                    file.Write(ipos);
                }
                if (pos.Composers.Count > 0)
                {
                    ProblemComposer compositore = pos.Composers[0];
                    // Each text is trimmed, padded and cut to its exact width, so every following
                    // field stays at the offset LoadFromSP expects. BinaryWriter with ASCII
                    // encoding writes one byte per char.
                    file.Write(compositore.NameAndSurname.Trim().PadRight(46, ' ').Substring(0, 46).ToCharArray());
                    // This space fills the single byte that LoadFromSP skips.
                    file.Write(' ');
                    // "MM/dd/yy" yields the 8 characters LoadFromSP reads. In a custom format, '/'
                    // becomes the current culture's date separator; the loader also accepts '.' or
                    // '_' there.
                    file.Write(pos.Date.ToString("MM/dd/yy").ToCharArray());
                    file.Write(compositore.Address.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                    file.Write(compositore.City.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                    file.Write(compositore.Phone.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                }
                else
                {
                    // Without a composer the same widths are written as blanks, so the date and
                    // source still land at their fixed offsets.
                    file.Write(string.Empty.PadRight(46, ' ').Substring(0, 46).ToCharArray());
                    file.Write(' ');
                    file.Write(pos.Date.ToString("MM/dd/yy").ToCharArray());
                    file.Write(string.Empty.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                    file.Write(string.Empty.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                    file.Write(string.Empty.Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                }
                file.Write((pos.Source ?? "").Trim().PadRight(55, ' ').Substring(0, 55).ToCharArray());
                // The note has no width limit, because LoadFromSP reads everything up to end of
                // file as the note.
                file.Write((pos.Note ?? "").Trim().ToCharArray());
            }
            file.Close();
        }
        #endregion

        //Metodi ScacchiPainter X
        #region "Metodi ScacchiPainter X"
        private Version _version = new Version(0, 1, 0, 3);    // senza l'attributo version si leggono tutti gli elementi presenti

        /// <summary>
        /// The list contents are replaced with the SP_Item entries of an XML database, but only
        /// after SPX_Database.CheckXMLDocument accepts the document. If it does not, the list and
        /// the root values stay as they were. Missing attributes get defaults item by item, and
        /// most unparseable enum values fall back to a default instead of aborting the load.
        /// </summary>
        private void LoadFromSPX(string nomefile)
        {
            XDocument xmldoc = XDocument.Load(nomefile);
            if (!SPX_Database.CheckXMLDocument(xmldoc))
            {
                return;
            }
            this.Clear();
            XElement rootelement = xmldoc.Element("ScacchiPainterDatabase");

            // lastIndex, version and name are optional, and absent ones keep their current values.
            // The version read here applies to every item below.
            if (rootelement.Attribute("lastIndex") != null)
            {
                this._lastIndex = Convert.ToInt32(rootelement.Attribute("lastIndex").Value);
            }
            if (rootelement.Attribute("version") != null)
            {
                this._version = new Version(rootelement.Attribute("version").Value);
            }
            if (rootelement.Attribute("name") != null)
            {
                this._name = rootelement.Attribute("name").Value;
            }

            foreach (XElement posElem in rootelement.Elements("SP_Item"))
            {
                PositionInfo item = new PositionInfo();

                #region "Info On Problem"
                // Enum.Parse accepts member names and also numeric strings. An unrecognised value
                // falls back to Direct, the same as a missing attribute.
                if (posElem.Attribute("ProblemType") != null)
                {
                    try
                    {
                        item.ProblemInfo.StipulationType = (ProblemStipulationsType)Enum.Parse(typeof(ProblemStipulationsType), posElem.Attribute("ProblemType").Value.Trim());
                    }
                    catch (Exception)
                    {
                        item.ProblemInfo.StipulationType = ProblemStipulationsType.Direct;
                    }
                }
                else
                {
                    item.ProblemInfo.StipulationType = ProblemStipulationsType.Direct;
                }
                if (posElem.Attribute("Moves") != null)
                {
                    // Moves is a decimal parsed with the invariant culture, matching the invariant
                    // format SaveSPX writes, so "2.5" reads the same under any locale.
                    item.ProblemInfo.Moves = Convert.ToDecimal(posElem.Attribute("Moves").Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    item.ProblemInfo.Moves = 2;
                }
                if (posElem.Attribute("Date") != null)
                {
                    // The date text is parsed with the invariant culture. SaveSPX writes it as a
                    // UTC XML date-time.
                    item.Date = Convert.ToDateTime(posElem.Attribute("Date").Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    item.Date = DateTime.Now;
                }
                if (posElem.Attribute("PersonalID") != null)
                {
                    item.PersonalID = posElem.Attribute("PersonalID").Value;
                }
                else
                {
                    item.PersonalID = "";
                }
                if (posElem.Attribute("Maximum") != null)
                {
                    // Only the text "true", in any case and with surrounding spaces, sets the
                    // flag; any other value reads as false. SaveSPX writes lower-case "true" or
                    // "false".
                    if (posElem.Attribute("Maximum").Value.ToLower().Trim() == "true")
                    {
                        item.ProblemInfo.IsMaximum = true;
                    }
                    else
                    {
                        item.ProblemInfo.IsMaximum = false;
                    }
                }
                else
                {
                    item.ProblemInfo.IsMaximum = false;
                }
                if (posElem.Attribute("Serie") != null)
                {
                    if (posElem.Attribute("Serie").Value.ToLower().Trim() == "true")
                    {
                        item.ProblemInfo.IsSerie = true;
                    }
                    else
                    {
                        item.ProblemInfo.IsSerie = false;
                    }
                }
                else
                {
                    item.ProblemInfo.IsSerie = false;
                }
                if (posElem.Attribute("PrizeDescription") != null)
                {
                    item.PrizeDescription = posElem.Attribute("PrizeDescription").Value;
                }
                else
                {
                    item.PrizeDescription = "";
                }
                if (posElem.Attribute("PrizeRank") != null)
                {
                    item.PrizeRanking = Convert.ToInt16(posElem.Attribute("PrizeRank").Value);
                }
                else
                {
                    item.PrizeRanking = 0;
                }
                //Per rendere compatibili i contest di un vecchio file
                if (posElem.Attribute("PriceDescription") != null)
                {
                    // These older attribute names are read after the current ones, so when both
                    // are present the older value wins.
                    item.PrizeDescription = posElem.Attribute("PriceDescription").Value;
                }
                if (posElem.Attribute("PriceRank") != null)
                {
                    item.PrizeRanking = Convert.ToInt16(posElem.Attribute("PriceRank").Value);
                }
                if (posElem.Attribute("Source") != null)
                {
                    item.Source = posElem.Attribute("Source").Value;
                }
                else
                {
                    item.Source = "";
                }
                if (posElem.Attribute("Stipulation") != null)
                {
                    // Stipulation falls back to Mate both when the attribute is absent and when
                    // its value does not parse.
                    try
                    {
                        item.ProblemInfo.StipulationObjective = (ProblemStipulationsObjective)Enum.Parse(typeof(ProblemStipulationsObjective), posElem.Attribute("Stipulation").Value.Trim());
                    }
                    catch (Exception)
                    {
                        item.ProblemInfo.StipulationObjective = ProblemStipulationsObjective.Mate;
                    }
                }
                else
                {
                    item.ProblemInfo.StipulationObjective = ProblemStipulationsObjective.Mate;
                }
                if (posElem.Attribute("CompleteStipulationDesc") != null)
                {
                    item.ProblemInfo.OtherTypeDesc = posElem.Attribute("CompleteStipulationDesc").Value;
                }
                else
                {
                    item.ProblemInfo.OtherTypeDesc = "";
                }
                #endregion

                #region "Pieces"
                // Pieces, Authors, Twins and Solution are read without a presence check, so each
                // SP_Item needs them; SaveSPX always writes all four.
                foreach (XElement pieceElem in posElem.Element("Pieces").Elements("Piece"))
                {
                    PieceTypes type = PieceTypes.King;
                    PieceColors color = PieceColors.White;
                    CellColumns column = CellColumns.ColA;
                    CellRows traverse = CellRows.Row1;
                    PieceRotation rotation = PieceRotation.NoRotation;
                    string fairyPieceType = "";
                    PieceAttributes fairyAtt = PieceAttributes.None;

                    // Every piece attribute is optional, and a bad value is swallowed. The piece
                    // then keeps the default King, White, ColA, Row1, NoRotation or None for that
                    // field, so a malformed entry still loads as some piece.
                    if (pieceElem.Attribute("Type") != null) try { type = (PieceTypes)Enum.Parse(typeof(PieceTypes), pieceElem.Attribute("Type").Value.Trim()); }
                        catch (Exception) { }
                    if (pieceElem.Attribute("Color") != null) try { color = (PieceColors)Enum.Parse(typeof(PieceColors), pieceElem.Attribute("Color").Value.Trim()); }
                        catch (Exception) { }
                    if (pieceElem.Attribute("Rotation") != null) try { rotation = (PieceRotation)Enum.Parse(typeof(PieceRotation), pieceElem.Attribute("Rotation").Value.Trim()); }
                        catch (Exception) { }
                    if (pieceElem.Attribute("Column") != null) try { column = (CellColumns)Enum.Parse(typeof(CellColumns), pieceElem.Attribute("Column").Value.Trim()); }
                        catch (Exception) { }
                    if (pieceElem.Attribute("Traverse") != null) try { traverse = (CellRows)Enum.Parse(typeof(CellRows), pieceElem.Attribute("Traverse").Value.Trim()); }
                        catch (Exception) { }
                    if (pieceElem.Attribute("FairyAttribute") != null) try { fairyAtt = (PieceAttributes)Enum.Parse(typeof(PieceAttributes), pieceElem.Attribute("FairyAttribute").Value.Trim()); }
                        catch (Exception) { }

                    // fairyPieceType is still empty here; it is replaced below when a FairyType
                    // element exists.
                    Piece parsedPiece = new Piece(type, color, column, traverse, rotation, fairyPieceType, fairyAtt);

                    if (pieceElem.Element("FairyType") != null)
                    {
                        XElement fairyTypeElem = pieceElem.Element("FairyType");
                        parsedPiece.FairyType = (string)fairyTypeElem.Attribute("code");
                        // Parameters fill FairyParms in document order starting at slot 0, and
                        // their id attribute is not read. SaveSPX skips empty slots and numbers
                        // the rest from 0, so a piece with only slot 1 set comes back with that
                        // value in slot 0.
                        int i = 0;
                        foreach (XElement fairyParmElem in fairyTypeElem.Elements("Parameter"))
                        {
                            parsedPiece.FairyParms[i] = (string)fairyParmElem.Attribute("value");
                            i++;
                        }
                    }

                    item.Pieces.Add(parsedPiece);
                }
                #endregion

                #region "Composers"
                // Each composer child element is optional and defaults to an empty string. The
                // Language element that SaveSPX writes is not read here.
                foreach (XElement authorElem in posElem.Element("Authors").Elements("Author"))
                {
                    ProblemComposer composerInfo = new ProblemComposer();

                    if (authorElem.Element("Address") != null)
                    {
                        composerInfo.Address = authorElem.Element("Address").Value;
                    }
                    else
                    {
                        composerInfo.Address = "";
                    }
                    if (authorElem.Element("City") != null)
                    {
                        composerInfo.City = authorElem.Element("City").Value;
                    }
                    else
                    {
                        composerInfo.City = "";
                    }
                    if (authorElem.Element("Country") != null)
                    {
                        composerInfo.Country = authorElem.Element("Country").Value;
                    }
                    else
                    {
                        composerInfo.Country = "";
                    }
                    if (authorElem.Element("NameAndSurname") != null)
                    {
                        composerInfo.NameAndSurname = authorElem.Element("NameAndSurname").Value;
                    }
                    else
                    {
                        composerInfo.NameAndSurname = "";
                    }
                    if (authorElem.Element("Phone") != null)
                    {
                        composerInfo.Phone = authorElem.Element("Phone").Value;
                    }
                    else
                    {
                        composerInfo.Phone = "";
                    }
                    if (authorElem.Element("StateOrProvince") != null)
                    {
                        composerInfo.StateOrProvince = authorElem.Element("StateOrProvince").Value;
                    }
                    else
                    {
                        composerInfo.StateOrProvince = "";
                    }
                    if (authorElem.Element("ZipCode") != null)
                    {
                        composerInfo.ZipCode = authorElem.Element("ZipCode").Value;
                    }
                    else
                    {
                        composerInfo.ZipCode = "";
                    }
                    item.Composers.Add(composerInfo);
                }
                #endregion

                #region "Twins"
                // The twin sequence keeps the PositionInfo default when the attribute is absent or
                // does not parse.
                if (posElem.Element("Twins").Attribute("TwinSequenceTypes") != null) try { item.TwinSequence = (TwinSequenceTypes)Enum.Parse(typeof(TwinSequenceTypes), posElem.Element("Twins").Attribute("TwinSequenceTypes").Value.Trim()); }
                    catch (Exception) { }
                foreach (XElement twinElem in posElem.Element("Twins").Elements("Twin"))
                {
                    Twin twinInfo = new Twin();

                    if (twinElem.Attribute("ValueA") != null)
                    {
                        twinInfo.Value1 = twinElem.Attribute("ValueA").Value;
                    }
                    else
                    {
                        twinInfo.Value1 = "";
                    }
                    if (twinElem.Attribute("ValueB") != null)
                    {
                        twinInfo.Value2 = twinElem.Attribute("ValueB").Value;
                    }
                    else
                    {
                        twinInfo.Value2 = "";
                    }
                    if (twinElem.Attribute("ValueC") != null)
                    {
                        twinInfo.Value3 = twinElem.Attribute("ValueC").Value;
                    }
                    else
                    {
                        twinInfo.Value3 = "";
                    }
                    // A bad TwinType becomes MovePiece and a bad TwinModes becomes Normal. When
                    // either attribute is missing, the Twin keeps whatever its constructor set.
                    if (twinElem.Attribute("TwinType") != null)
                    {
                        try
                        {
                            twinInfo.Type = (TwinTypes)Enum.Parse(typeof(TwinTypes), twinElem.Attribute("TwinType").Value.Trim());
                        }
                        catch (Exception)
                        { twinInfo.Type = TwinTypes.MovePiece; }
                    }
                    if (twinElem.Attribute("TwinModes") != null)
                    {
                        try
                        {
                            twinInfo.Mode = (TwinModes)Enum.Parse(typeof(TwinModes), twinElem.Attribute("TwinModes").Value.Trim());
                        }
                        catch (Exception)
                        { twinInfo.Mode = TwinModes.Normal; }
                    }
                    item.Twins.Add(twinInfo);
                }
                #endregion

                #region "Conditions"
                // The Conditions element may be absent. A Condition without a Value attribute, or
                // with an empty one, is skipped.
                if (posElem.Element("Conditions") != null)
                {
                    foreach (XElement conditionElem in posElem.Element("Conditions").Elements("Condition"))
                    {
                        string condition = "";
                        if (conditionElem.Attribute("Value") != null)
                        {
                            condition = conditionElem.Attribute("Value").Value;
                        }
                        else
                        {
                            condition = "";
                        }
                        if (condition != string.Empty)
                        {
                            item.Conditions.Add(condition);
                        }
                    }
                }
                #endregion

                #region "Tags"
                if (posElem.Element("Tags") != null)
                {
                    foreach (XElement tagElem in posElem.Element("Tags").Elements("Tag"))
                    {
                        // The Tags list is created only when the first Tag element is seen, so an
                        // item without tags can keep a null list. Empty tag values are skipped.
                        if (item.Tags == null)
                        {
                            item.Tags = new List<string>();
                        }
                        string tagValue = "";
                        if (tagElem.Attribute("Value") != null)
                        {
                            tagValue = tagElem.Attribute("Value").Value;
                        }
                        else
                        {
                            tagValue = "";
                        }
                        if (tagValue != string.Empty)
                        {
                            item.Tags.Add(tagValue);
                        }
                    }
                }

                #endregion

                #region "Notes"
                string note = SPX_Database.ConvertFromBase64String(posElem.Element("Solution").Value);
                string noteRtf = "";
                if (this._version.CompareTo(new Version(0, 1, 0, 2)) >= 0)
                {
                    if (posElem.Element("SolutionRtf") != null)
                    {
                        noteRtf = SPX_Database.ConvertFromBase64String(posElem.Element("SolutionRtf").Value);
                    }
                }
                item.Note = note;
                item.NoteRtf = noteRtf;
                #endregion

                #region "Cell Decorators"
                // CellDecorators is always reset to a new list, so older files get an empty list
                // rather than null. Unlike the piece attributes, decorator attributes are parsed
                // without a catch: a missing or unknown value ends the load with an exception, and
                // the items already added stay in the list.
                item.CellDecorators = new List<CellDecorator>();
                if (this._version.CompareTo(new Version(0, 1, 0, 2)) >= 0)
                {
                    if (posElem.Element("CellDecorators") != null)
                    {
                        foreach (XElement decoratorElem in posElem.Element("CellDecorators").Elements("Decorator"))
                        {
                            CellDecorator dec = new CellDecorator();
                            dec.Type = (DecoratorType)(Enum.Parse(typeof(DecoratorType), decoratorElem.Attribute("Type").Value));
                            dec.Column = (CellColumns)Enum.Parse(typeof(CellColumns), decoratorElem.Attribute("Column").Value.Trim());
                            dec.Traverse = (CellRows)Enum.Parse(typeof(CellRows), decoratorElem.Attribute("Traverse").Value.Trim());
                            dec.Value = decoratorElem.Attribute("Value").Value;

                            item.CellDecorators.Add(dec);
                        }
                    }
                }
                #endregion
                
                this.Add(item);
            }
        }

        public void SaveSPX(string filename)
        {
            XDocument spxFile = new XDocument();
            XElement root = new XElement("ScacchiPainterDatabase");
            root.Add(new XAttribute("version", "0.1.0.3"));
            root.Add(new XAttribute("name", this._name));

            root.Add(new XAttribute("lastIndex", this._lastIndex));

            // The loop iterates a ToArray snapshot of the list rather than the list itself.
            foreach (PositionInfo position in this.ToArray())
            {
                //Posizione
                XElement posElem = new XElement("SP_Item");

                #region "Soluzione"
                posElem.Add(new XAttribute("ProblemType", Enum.GetName(typeof(ProblemStipulationsType), position.ProblemInfo.StipulationType)));
                posElem.Add(new XAttribute("Moves", position.ProblemInfo.Moves.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat)));
                if (position.Date == DateTime.MinValue)
                {
                    position.Date = DateTime.Now;
                }
                // The date is converted to UTC before writing. XAttribute formats a DateTime as an
                // XML date-time string, which LoadFromSPX parses back with Convert.ToDateTime.
                posElem.Add(new XAttribute("Date", position.Date.ToUniversalTime()));
                posElem.Add(new XAttribute("Maximum", position.ProblemInfo.IsMaximum.ToString().ToLower()));
                posElem.Add(new XAttribute("Serie", position.ProblemInfo.IsSerie.ToString().ToLower()));
                posElem.Add(new XAttribute("PrizeRank", position.PrizeRanking));
                // CompleteStipulationDesc holds the free text for Other stipulations and the
                // GetShortDesc summary otherwise. LoadFromSPX copies it back into OtherTypeDesc in
                // both cases.
                if (position.ProblemInfo.StipulationType == ProblemStipulationsType.Other)
                {
                    posElem.Add(new XAttribute("CompleteStipulationDesc", position.ProblemInfo.OtherTypeDesc));
                }
                else
                {
                    posElem.Add(new XAttribute("CompleteStipulationDesc", position.ProblemInfo.GetShortDesc()));
                }
                // Null strings are left out rather than written as attributes. The loader maps a
                // missing PersonalID, PrizeDescription or Source to an empty string.
                if (position.PersonalID != null)
                {
                    posElem.Add(new XAttribute("PersonalID", position.PersonalID));
                }
                if (position.PrizeDescription != null)
                {
                    posElem.Add(new XAttribute("PrizeDescription", position.PrizeDescription));
                }
                if (position.Source != null)
                {
                    posElem.Add(new XAttribute("Source", position.Source));
                }
                // Enum.GetName returns null for a value with no named member; in that case Mate is
                // written.
                string value = Enum.GetName(typeof(ProblemStipulationsObjective), position.ProblemInfo.StipulationObjective);
                if (value != null)
                {
                    posElem.Add(new XAttribute("Stipulation", value));
                }
                else
                {
                    posElem.Add(new XAttribute("Stipulation", Enum.GetName(typeof(ProblemStipulationsObjective), ProblemStipulationsObjective.Mate)));
                }
                #endregion
                #region "Composers"
                XElement authorsElem = new XElement("Authors");
                foreach (ProblemComposer composer in position.Composers)
                {
                    XElement authorElem = new XElement("Author");
                    authorElem.Add(new XElement("NameAndSurname", composer.NameAndSurname));
                    authorElem.Add(new XElement("Address", composer.Address));
                    authorElem.Add(new XElement("City", composer.City));
                    authorElem.Add(new XElement("Phone", composer.Phone));
                    authorElem.Add(new XElement("ZipCode", composer.ZipCode));
                    authorElem.Add(new XElement("StateOrProvince", composer.StateOrProvince));
                    authorElem.Add(new XElement("Country", composer.Country));
                    // Language is the name of the current culture of the saving process, not a
                    // field of the composer.
                    authorElem.Add(new XElement("Language", System.Globalization.CultureInfo.CurrentCulture.Name));
                    authorsElem.Add(authorElem);
                }

                posElem.Add(authorsElem);
                #endregion
                #region "Pezzi"
                XElement piecesElem = new XElement("Pieces");
                foreach (Piece pezzo in position.Pieces)
                {
                    XElement pieceElem = new XElement("Piece");
                    pieceElem.Add(new XAttribute("Type", Enum.GetName(typeof(PieceTypes), pezzo.Type)));
                    pieceElem.Add(new XAttribute("Color", Enum.GetName(typeof(PieceColors), pezzo.Color)));
                    pieceElem.Add(new XAttribute("Column", Enum.GetName(typeof(CellColumns), pezzo.Location.Column)));
                    pieceElem.Add(new XAttribute("Traverse", Enum.GetName(typeof(CellRows), pezzo.Location.Traverse)));
                    pieceElem.Add(new XAttribute("Rotation", Enum.GetName(typeof(PieceRotation), pezzo.Rotation)));
                    pieceElem.Add(new XAttribute("FairyAttribute", Enum.GetName(typeof(PieceAttributes), pezzo.FairyAttribute)));

                    // A FairyType element is written only for a non-empty code. Only non-empty
                    // parameters are emitted, and id counts just the emitted ones.
                    if (!string.IsNullOrEmpty(pezzo.FairyType))
                    {
                        XElement fairyTypeElem = new XElement("FairyType");
                        fairyTypeElem.Add(new XAttribute("code", pezzo.FairyType));

                        int index = 0;
                        foreach (string parameterValue in pezzo.FairyParms)
                        {
                            if (!string.IsNullOrEmpty(parameterValue))
                            {
                                XElement parameterElem = new XElement("Parameter");
                                parameterElem.Add(new XAttribute("id", index));
                                parameterElem.Add(new XAttribute("value", parameterValue));

                                fairyTypeElem.Add(parameterElem);
                                index++;
                            }
                        }

                        pieceElem.Add(fairyTypeElem);
                    }

                    piecesElem.Add(pieceElem);
                }
                posElem.Add(piecesElem);
                #endregion
                #region "Twins"
                XElement twinsElem = new XElement("Twins");
                // The sequence type and each twin's type and mode are written as enum names, which
                // the loader parses back with Enum.Parse.
                twinsElem.Add(new XAttribute("TwinSequenceTypes", Enum.GetName(typeof(TwinSequenceTypes), position.TwinSequence)));
                foreach (Twin twinInfo in position.Twins)
                {
                    XElement twinElem = new XElement("Twin");
                    twinElem.Add(new XAttribute("TwinType", Enum.GetName(typeof(TwinTypes), twinInfo.Type)));
                    // Null values are omitted, and the loader reads a missing ValueA, ValueB or
                    // ValueC as an empty string.
                    if (twinInfo.Value1 != null)
                    {
                        twinElem.Add(new XAttribute("ValueA", twinInfo.Value1));
                    }
                    if (twinInfo.Value2 != null)
                    {
                        twinElem.Add(new XAttribute("ValueB", twinInfo.Value2));
                    }
                    if (twinInfo.Value3 != null)
                    {
                        twinElem.Add(new XAttribute("ValueC", twinInfo.Value3));
                    }
                    twinElem.Add(new XAttribute("TwinModes", Enum.GetName(typeof(TwinModes), twinInfo.Mode)));
                    twinsElem.Add(twinElem);
                }
                posElem.Add(twinsElem);
                #endregion
                #region "Conditions"
                // Conditions is always written, even when empty, while Tags and CellDecorators
                // appear only when they have entries. The loader handles all three being empty or
                // absent.
                XElement conditionsElem = new XElement("Conditions");
                foreach (string condition in position.Conditions)
                {
                    XElement conditionElem = new XElement("Condition");
                    conditionElem.Add(new XAttribute("Value", condition));
                    conditionsElem.Add(conditionElem);
                }
                posElem.Add(conditionsElem);
                #endregion
                #region "Tags"
                if (position.Tags != null && position.Tags.Count > 0)
                {
                    XElement tagsElem = new XElement("Tags");
                    foreach (string tag in position.Tags)
                    {
                        XElement tagElem = new XElement("Tag");
                        tagElem.Add(new XAttribute("Value", tag));
                        tagsElem.Add(tagElem);
                    }
                    posElem.Add(tagsElem);
                }
                #endregion
                #region "CellDecorators"
                if (position.CellDecorators != null && position.CellDecorators.Count > 0)
                {
                    XElement decoratorsElem = new XElement("CellDecorators");
                    foreach (CellDecorator decorator in position.CellDecorators)
                    {
                        XElement decoratorElem = new XElement("Decorator");
                        decoratorElem.Add(new XAttribute("Type", Enum.GetName(typeof(DecoratorType), decorator.Type)));
                        decoratorElem.Add(new XAttribute("Column", Enum.GetName(typeof(CellColumns), decorator.Column)));
                        decoratorElem.Add(new XAttribute("Traverse", Enum.GetName(typeof(CellRows), decorator.Traverse)));
                        decoratorElem.Add(new XAttribute("Value", decorator.Value));
                        decoratorsElem.Add(decoratorElem);
                    }
                    posElem.Add(decoratorsElem);
                }
                #endregion
                #region "Note"

                // LoadFromSPX needs a Solution element, so a null note is replaced with a single
                // space on the position itself before encoding.
                if (position.Note == null)
                {
                    position.Note = " ";
                }
                XElement noteElem = new XElement("Solution");
                noteElem.Value = SPX_Database.ConvertToBase64String(position.Note);
                posElem.Add(noteElem);

                if (position.NoteRtf != null)
                {
                    XElement noteRtfElem = new XElement("SolutionRtf");
                    noteRtfElem.Value = SPX_Database.ConvertToBase64String(position.NoteRtf);
                    posElem.Add(noteRtfElem);
                }
                #endregion

                root.Add(posElem);
            }

            spxFile.Add(root);
            spxFile.Save(filename);
        }
        #endregion

        //Metodi Problemiste
        #region "Metodi Problemiste"
        private void LoadFromProblemiste(string nomefile)
        {
            // These seven lists run in parallel: entry i of each is the absolute file offset of
            // one text block for the i-th record. The blocks are read in a second pass after all
            // fixed-size records.
            List<int> author = new List<int>();
            List<int> source = new List<int>();
            List<int> award = new List<int>();
            List<int> address = new List<int>();
            List<int> solution = new List<int>();
            List<int> solDiagram = new List<int>();
            List<int> city = new List<int>();
            using FileStream flusso = File.Open(nomefile, FileMode.Open);     // chiuso anche se la lettura si interrompe
            BinaryReader file = new BinaryReader(flusso);
            // The first byte holds the record count minus one, so 0 means one record. The second
            // header byte is skipped.
            int count = file.ReadByte() + 1;
            file.ReadByte();
            // Each record is 96 bytes: a skipped Int16, the type and moves bytes, seven Int32
            // offsets (28 bytes) and 64 piece bytes.
            for (int i = 0; i < count; i++)
            {
                PositionInfo info = new PositionInfo();
                file.ReadInt16();
                byte type = file.ReadByte();
                byte moves = file.ReadByte();
                info.ProblemInfo.Moves = moves;
                // GetProblemTypeFromBytes turns the type and moves bytes into the ProblemInfo.
                info.ProblemInfo = ProblemisteUtility.GetProblemTypeFromBytes(type, moves);
                author.Add(file.ReadInt32());
                source.Add(file.ReadInt32());
                award.Add(file.ReadInt32());
                address.Add(file.ReadInt32());
                solution.Add(file.ReadInt32());
                solDiagram.Add(file.ReadInt32());
                city.Add(file.ReadInt32());

                for (int ix = 0; ix < 64; ix++)
                {
                    PieceRotation rotazPezzo = PieceRotation.NoRotation;
                    int div;
                    int resto = 0;
                    // Here div = ix / 8 is the row and resto = ix % 8 the column. Byte 0 is column
                    // 0, row index 0 and byte 8 starts row index 1, the reverse row order of the
                    // SP layout. Pieces always load unrotated.
                    div = Math.DivRem(ix, 8, out resto);

                    byte pezzo = file.ReadByte();
                    PieceTypes pt = ProblemisteUtility.GetTwinPieceByByte(pezzo);
                    PieceColors pc = ProblemisteUtility.GetTwinPieceColorByByte(pezzo);
                    // A byte that decodes to PieceTypes.None is an empty cell.
                    if (pt != PieceTypes.None)
                    {
                        info.AddPiece(new Piece(pt, pc, (CellColumns)resto, (CellRows)div, rotazPezzo));
                    }
                }

                this.Add(info);
            }

            // In the second pass, record i pairs with this[i], which holds when the list was empty
            // before loading, as it is from the path constructor. Each read seeks to its own
            // offset, so the order of the reads does not matter.
            for (int i = 0; i < this.Count; i++)
            {
                PositionInfo info = this[i];
                ProblemComposer auth = new ProblemComposer();
                auth.NameAndSurname = ReadStringFromPosition(ref file, author[i]);
                info.Source = ReadStringFromPosition(ref file, source[i]);
                string awardText = ReadStringFromPosition(ref file, award[i]);
                if (awardText != null)
                {
                    // The award text holds rank and description split on '.'. "3.Prize" gives rank
                    // 3 and "Prize", and "2" gives rank 2 with no description. "Commend" fails to
                    // convert, so it becomes rank 0 with description "Commend". With several dots,
                    // only the first two parts are used.
                    string[] awardParts = awardText.Split('.');
                    Int16 rank = 0;

                    if (awardParts.Length > 1)
                    {
                        try
                        {
                            rank = Convert.ToInt16(awardParts[0]);
                        }
                        catch (Exception)
                        {
                            rank = 0;
                        }
                        info.PrizeRanking = rank;
                        info.PrizeDescription = awardParts[1];
                    }
                    else
                    {
                        try
                        {
                            rank = Convert.ToInt16(awardParts[0]);
                            info.PrizeRanking = rank;
                            info.PrizeDescription = "";
                        }
                        catch (Exception)
                        {
                            info.PrizeRanking = 0;
                            info.PrizeDescription = awardParts[0];
                        }
                    }
                }
                auth.Address = ReadStringFromPosition(ref file, address[i]);
                info.Note = ReadStringFromPosition(ref file, solution[i]);
                auth.City = ReadStringFromPosition(ref file, city[i]);
                if (info.Twins == null)
                {
                    info.Twins = new List<Twin>();
                }
                // The twin block starts with a sequence marker: 127 means Normal and 126
                // Progressive, and any other value keeps the default. Four bytes per twin follow.
                byte[] twinBytes = ReadBytesAtPosition(ref file, solDiagram[i]);
                if (twinBytes.Length != 0)
                {
                    if (twinBytes[0] == 127)
                    {
                        info.TwinSequence = TwinSequenceTypes.Normal;
                    }
                    if (twinBytes[0] == 126)
                    {
                        info.TwinSequence = TwinSequenceTypes.Progressive;
                    }
                    // x is advanced three times inside the body and once by the loop, so each pass
                    // reads type, first cell, second cell and piece at x to x + 3. A 9-byte block
                    // holds two twins, starting at bytes 1 and 5.
                    for (int x = 1; x < twinBytes.Length; x++)
                    {
                        Twin twin = new Twin();
                        twin.Type = ProblemisteUtility.GetTwinTypeByByte(twinBytes[x]);
                        x++;
                        twin.Value1 = ProblemisteUtility.GetTwinCell1ByByte(twinBytes[x]);
                        x++;
                        twin.Value2 = ProblemisteUtility.GetTwinCell2ByByte(twinBytes[x]);
                        x++;
                        twin.Value3 = PieceFunctions.GetShortPieceDesc(ProblemisteUtility.GetTwinPieceByByte(twinBytes[x]), ProblemisteUtility.GetTwinPieceColorByByte(twinBytes[x]));

                        // ProblemisteUtility.CleanValues adjusts the decoded values before the
                        // twin is stored.
                        ProblemisteUtility.CleanValues(ref twin);
                        info.Twins.Add(twin);
                    }
                }
                // A name list such as "A;B" yields two composers: the first keeps the address and
                // city read above, and the rest get only a name. SaveProblemiste joins names with
                // ';' the same way.
                String[] authorNames = auth.NameAndSurname.Split(';');
                if (authorNames.Length > 1)
                {
                    auth.NameAndSurname = authorNames[0];
                    info.Composers.Add(auth);
                    for (int z = 1; z < authorNames.Length; z++)
                    {
                        auth = new ProblemComposer();
                        auth.NameAndSurname = authorNames[z];
                        info.Composers.Add(auth);
                    }
                }
                else
                {
                    info.Composers.Add(auth);
                }
            }
            file.Close();
        }

        // inverso di LoadFromProblemiste: intestazione, 96 byte per posizione, poi i testi (Int16 lunghezza + byte)
        public void SaveProblemiste(string filename)
        {
            using BinaryWriter file = new BinaryWriter(File.Open(filename, FileMode.Create));
            // Text blocks are collected in a memory stream so that each record can store their
            // final offsets before the blocks themselves are written after all records.
            BinaryWriter testi = new BinaryWriter(new MemoryStream());
            // Texts start after the 2-byte header and the 96-byte records. With 3 positions, the
            // first block is at 2 + 3 * 96 = 290.
            long inizioTesti = 2 + this.Count * 96;
            // The count is stored minus one in a single byte, which LoadFromProblemiste turns back
            // with + 1.
            file.Write((byte)(this.Count - 1));
            file.Write((byte)0);
            foreach (PositionInfo info in this)
            {
                // Address and city come from the first composer only, or are empty when there is
                // no composer.
                ProblemComposer auth = info.Composers.Count > 0 ? info.Composers[0] : new ProblemComposer();
                // The byte layout mirrors the loader: the marker is 126 for Progressive and 127
                // otherwise, then each twin adds type, first cell, second cell and piece. Each
                // GetByteByValue call receives the decoder that the loader applies to that byte.
                List<byte> gemelli = new List<byte> { (byte)(info.TwinSequence == TwinSequenceTypes.Progressive ? 126 : 127) };
                foreach (Twin twin in info.Twins)
                {
                    gemelli.Add(ProblemisteUtility.GetByteByValue(twin.Type.ToString(), 57, b => ProblemisteUtility.GetTwinTypeByByte(b).ToString()));
                    gemelli.Add(ProblemisteUtility.GetByteByValue(twin.Value1, 95, ProblemisteUtility.GetTwinCell1ByByte));
                    gemelli.Add(ProblemisteUtility.GetByteByValue(twin.Value2, 95, ProblemisteUtility.GetTwinCell2ByByte));
                    gemelli.Add(GetProblemistePieceByte(twin.Value3));
                }
                // These fields make up the 96-byte record: a zero Int16 in the slot the loader
                // skips, the type byte from GetByteFromProblemType, and moves truncated to a whole
                // byte (2.5 becomes 2).
                file.Write((short)0);
                file.Write(ProblemisteUtility.GetByteFromProblemType(info.ProblemInfo));
                file.Write((byte)Math.Truncate(info.ProblemInfo.Moves));
                Func<string, byte[]> testo = s => Encoding.GetEncoding(28591).GetBytes(s ?? "");     // Latin-1, un byte per carattere come ReadStringFromPosition: i bit alti non si troncano
                // The seven offsets follow the order LoadFromProblemiste reads them: names,
                // source, award, address, note, twin bytes, city. Names are joined with ';' and
                // the award is rank + "." + description, so rank 0 with no description is stored
                // as "0." and reads back as rank 0 with an empty description.
                foreach (byte[] b in new[] { testo(string.Join(";", info.Composers.Select(c => c.NameAndSurname))), testo(info.Source),
                    testo(info.PrizeRanking + "." + info.PrizeDescription), testo(auth.Address), testo(info.Note), gemelli.ToArray(), testo(auth.City) })
                {
                    // Each offset is written before its block is appended, so it points at the
                    // block's Int16 length. That length prefix is what ReadStringFromPosition and
                    // ReadBytesAtPosition read first.
                    file.Write((int)(inizioTesti + testi.BaseStream.Length));
                    testi.Write((short)b.Length);
                    testi.Write(b);
                }
                // Board bytes use the loader's order, column ix % 8 and row ix / 8. An empty cell
                // is encoded from the empty string, and rotation is not stored.
                for (int ix = 0; ix < 64; ix++)
                {
                    Piece p = info.GetPieceAtPosition(new CellLocation((CellColumns)(ix % 8), (CellRows)(ix / 8)));
                    file.Write(GetProblemistePieceByte(p == null ? "" : PieceFunctions.GetShortPieceDesc(p)));
                }
            }
            // The collected text blocks are appended once, right after the last record, which is
            // where inizioTesti points.
            file.Write(((MemoryStream)testi.BaseStream).ToArray());
            file.Close();
        }

        /// <summary>
        /// A short piece description is mapped to its byte by passing GetByteByValue a decoder
        /// built from GetTwinPieceByByte, GetTwinPieceColorByByte and GetShortPieceDesc. The loader
        /// uses the same chain for the piece byte of each twin.
        /// </summary>
        private static byte GetProblemistePieceByte(string pezzo)
        {
            return ProblemisteUtility.GetByteByValue(pezzo, 47, b => PieceFunctions.GetShortPieceDesc(ProblemisteUtility.GetTwinPieceByByte(b), ProblemisteUtility.GetTwinPieceColorByByte(b)));
        }
        #endregion
        #endregion

        //Metodi Privati
        #region "Metodi Privati"

        #region "Metodi ProblemFiles"
        private string ReadStringFromPosition(ref BinaryReader file, long position)
        {
            // The method seeks to an absolute offset, reads an Int16 length, then reads that many
            // bytes and maps each byte to the char with the same code (0 to 255). It leaves the
            // stream just after the block, so every read must be given its own offset.
            file.BaseStream.Seek(position, SeekOrigin.Begin);
            int len = file.ReadInt16();
            byte[] b = file.ReadBytes(len);
            StringBuilder sb = new StringBuilder(len);
            foreach (byte bit in b)
            {
                char c = Convert.ToChar(bit);
                sb.Append(c);
            }

            return sb.ToString();
        }

        private byte[] ReadBytesAtPosition(ref BinaryReader file, long position)
        {
            // This reads the same block layout as ReadStringFromPosition but returns the raw
            // bytes. A zero length gives an empty array, which LoadFromProblemiste treats as
            // having no twins.
            file.BaseStream.Seek(position, SeekOrigin.Begin);
            int len = file.ReadInt16();
            return file.ReadBytes(len);
        }
        #endregion

        #endregion
    }
}
