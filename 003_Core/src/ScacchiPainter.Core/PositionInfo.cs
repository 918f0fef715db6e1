/*
 * Holds a chess problem position and converts its pieces to and from text. The position includes
 * its pieces, twins, composers, conditions, stipulation data and descriptive fields.
 * LoadPiecesByFen parses a slash-separated row string into Piece objects. GetNotation writes the
 * pieces back either as a compact row string or as a Popeye input block, which it builds with
 * GetPieceList. Square lookups go through GetPieceAtPosition and RemovePieceAtPosition, which
 * match locations by their ToString text, and AddPiece and MovePiece first remove the piece found
 * on the target square. ModifyBoard rotates, mirrors, shifts or recolors all pieces and then swaps
 * in a new list, while Clone copies the position into new objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace ScacchiPainter.Core
{
    public class PositionInfo : ICloneable
    {
        #region Enumerations
        /// <summary>
        /// Board transformations that ModifyBoard applies to every piece. The four Move values
        /// shift each piece one square and drop any piece pushed off the board, and RevertColors
        /// swaps white and black.
        /// </summary>
        public enum ModifyTypes
        {
            Rotation90,
            Rotation270,
            FlipH,
            FlipV,
            MoveUp,
            MoveDown,
            MoveLeft,
            MoveRight,
            RevertColors
        }
        #endregion
        
        #region Fields
        private List<Twin> _twins = new List<Twin>();
        /// <summary>
        /// The piece list. LoadPiecesByFen clears and refills it, but ModifyBoard replaces it with
        /// a new list, so a list obtained earlier from Pieces no longer reflects the board after
        /// ModifyBoard.
        /// </summary>
        private List<Piece> _pieces = new List<Piece>();
        private List<ProblemComposer> _composers = new List<ProblemComposer>();
        private List<string> _conditions = new List<string>();
        /// <summary>
        /// Its Moves, StipulationType, StipulationObjective and OtherTypeDesc build the Stipulation
        /// line of the Popeye output.
        /// </summary>
        private ProblemTypeInfo _probleminfo = new ProblemTypeInfo();
        #endregion

        #region Public Properties
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public string NoteRtf
        {
            get { return _noteRtf; }
            set { _noteRtf = value; }
        }

        public List<Twin> Twins
        {
            get { return _twins; }
            set { _twins = value; }
        }

        public short PrizeRanking
        {
            get { return _Prizeranking; }
            set { _Prizeranking = value; }
        }

        public string PrizeDescription
        {
            get { return _Prizedescription; }
            set { _Prizedescription = value; }
        }

        public string PersonalID
        {
            get { return _personalid; }
            set { _personalid = value; }
        }

        public List<Piece> Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }

        /// <summary>
        /// Returns the white and black king squares as "white; black", using the last king of each
        /// color in list order. A missing king leaves its side empty, so a board with no kings
        /// gives "; ".
        /// </summary>
        public string KingsPositions
        {
            get
            {
                string w = "";
                string b = "";
                foreach (Piece p in _pieces)
                {
                    if (p.Type == PieceTypes.King)
                    {
                        if (p.Color == PieceColors.Black) b = p.Location.ToShortString();
                        if (p.Color == PieceColors.White) w = p.Location.ToShortString();
                    }
                }
                return w + "; " + b;
            }
        }

        /// <summary>
        /// Counts only pieces whose color is exactly White; neutral pieces are counted separately
        /// by NeutralPieces.
        /// </summary>
        public int WhitePiecesCount
        {
            get
            {
                int cnt = 0;
                foreach (Piece p in _pieces)
                    if (p.Color == PieceColors.White) cnt++;
                return cnt;
            }
        }

        public int BlackPiecesCount
        {
            get
            {
                int cnt = 0;
                foreach (Piece p in _pieces)
                    if (p.Color == PieceColors.Black) cnt++;
                return cnt;
            }
        }

        /// <summary>
        /// Counts pieces whose color is Both, the color LoadPiecesByFen gives to pieces written
        /// with a '*' prefix.
        /// </summary>
        public int NeutralPieces
        {
            get
            {
                int cnt = 0;
                foreach (Piece p in _pieces)
                    if (p.Color == PieceColors.Both) cnt++;
                return cnt;
            }
        }

        public List<ProblemComposer> Composers
        {
            get { return _composers; }
            set { _composers = value; }
        }

        public List<string> Conditions
        {
            get { return _conditions; }
            set { _conditions = value; }
        }

        public TwinSequenceTypes TwinSequence
        {
            get { return _twinsequence; }
            set { _twinsequence = value; }
        }

        public ProblemTypeInfo ProblemInfo
        {
            get { return _probleminfo; }
            set { _probleminfo = value; }
        }

        public List<string> Tags
        {
            get { return _tags; }
            set { _tags = value; }
        }

        public List<CellDecorator> CellDecorators
        {
            get { return _cellDecorators; }
            set { _cellDecorators = value; }
        }
        #endregion

        #region Private properties

        private DateTime _date;
        private string _source;
        private string _note;
        private string _noteRtf;
        /// <summary>
        /// Neither constructor sets _tags or _cellDecorators, so both stay null until assigned;
        /// GetTags and Clone test for null before using them.
        /// </summary>
        private List<string> _tags;
        private List<CellDecorator> _cellDecorators;
        private short _Prizeranking;
        private string _Prizedescription;
        private string _personalid;
        private TwinSequenceTypes _twinsequence;
        #endregion

        #region Constructors

        public PositionInfo()
        {
            _pieces = new List<Piece>();
            _conditions = new List<string>();
            _probleminfo = new ProblemTypeInfo();
        }

        /// <summary>
        /// Builds the position from a row string through LoadPiecesByFen, after the list fields the
        /// loader relies on are set.
        /// </summary>
        public PositionInfo(string FEN_adp)
        {
            _pieces = new List<Piece>();
            _conditions = new List<string>();
            _probleminfo = new ProblemTypeInfo();
            LoadPiecesByFen(FEN_adp);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces all pieces with those read from a row string. Rows are separated by '/', and
        /// each row is rewritten so that every square becomes one '|'-separated token whose
        /// position gives the column.
        /// </summary>
        public void LoadPiecesByFen(string FEN_adp)
        {
            _pieces.Clear();
            string[] rows = FEN_adp.Split('/');
            int traverse = 0;
            foreach (string row in rows)   // first step: create each piece
            {
                // traverse counts rows from 1 and is converted with traverse - 1 below, so the
                // first row of the text becomes row index 0.
                traverse++;
                // The order of replacements matters. Each piece letter first gets a leading '|',
                // and 'S'/'s' are turned into knights after the 'N'/'n' pass so the inserted N is
                // not prefixed a second time. Then "*|X" becomes "|*X" so the neutral marker stays
                // inside its piece's token. Rotation codes ':0' to ':7' become two-character
                // suffixes before any digit is expanded, otherwise their digit would be read as
                // empty squares. Finally each digit becomes that many "|#" empty-square tokens, so
                // "2K:25" turns into "#|#|K+-|#|#|#|#|#" once the outer '|' is trimmed.
                string curRow = row.Replace("K", "|K").Replace("k", "|k")
                            .Replace("Q", "|Q").Replace("q", "|q")
                            .Replace("N", "|N").Replace("n", "|n")
                            .Replace("S", "|N").Replace("s", "|n")
                            .Replace("B", "|B").Replace("b", "|b")
                            .Replace("R", "|R").Replace("r", "|r")
                            .Replace("P", "|P").Replace("p", "|p")
                            .Replace("A", "|A").Replace("a", "|a")
                            .Replace("E", "|E").Replace("e", "|e")
                            .Replace("T", "|T").Replace("t", "|t")
                            .Replace("*|K", "|*K")
                            .Replace("*|Q", "|*Q")
                            .Replace("*|N", "|*N").Replace("*|S", "|*N")
                            .Replace("*|B", "|*B")
                            .Replace("*|R", "|*R")
                            .Replace("*|P", "|*P")
                            .Replace("*|A", "|*A")
                            .Replace("*|E", "|*E")
                            .Replace("*|T", "|*T")
                            .Replace(":0", "+ ")
                            .Replace(":1", "+/")
                            .Replace(":2", "+-")
                            .Replace(":3", "+\\")
                            .Replace(":4", "- ")
                            .Replace(":5", "-/")
                            .Replace(":6", "--")
                            .Replace(":7", "-\\")
                            .Replace("8", "|#|#|#|#|#|#|#|#")
                            .Replace("7", "|#|#|#|#|#|#|#")
                            .Replace("6", "|#|#|#|#|#|#")
                            .Replace("5", "|#|#|#|#|#")
                            .Replace("4", "|#|#|#|#")
                            .Replace("3", "|#|#|#")
                            .Replace("2", "|#|#")
                            .Replace("1", "|#")
                            .Trim('|');
                // eindex advances for every token, empty squares included, so it is the 1-based
                // column of the current token. In the example above, K is token 3 and gets column
                // index 2.
                int eindex = 0;
                foreach (string el in curRow.Split('|'))
                {
                    eindex++;
                    // Empty-square tokens are skipped only after eindex has advanced, which keeps
                    // the columns of the later tokens correct.
                    if (el.Trim() == "#" || string.IsNullOrEmpty(el)) continue;
                    PieceColors color = PieceColors.None;
                    char[] char_el = el.ToCharArray();
                    char matchstring = char_el[0];
                    // A leading '*' marks a neutral piece, and the piece letter is the next
                    // character; otherwise the letter's case gives the color.
                    if (matchstring == '*')
                    {
                        color = PieceColors.Both;
                        matchstring = char_el[1];
                    }
                    else
                    {
                        if (char.IsUpper(matchstring))
                            color = PieceColors.White;
                        else
                            color = PieceColors.Black;
                    }
                    matchstring = char.ToUpper(matchstring);
                    string rotation = "";
                    // The token length tells where a rotation suffix sits: "K+-" has it at index 1
                    // and "*K+-" at index 2. A plain "K" or "*K" has no suffix and keeps
                    // NoRotation, as does any suffix not listed in the switch below.
                    if (el.Length == 3)
                        rotation = el.Substring(1, 2);
                    if (el.Length == 4)
                        rotation = el.Substring(2, 2);

                    PieceRotation pieceRotation = PieceRotation.NoRotation;
                    switch (rotation)
                    {
                        case "+ ":
                            pieceRotation = PieceRotation.NoRotation;
                            break;
                        case "+/":
                            pieceRotation = PieceRotation.Clockwise45;
                            break;
                        case "+-":
                            pieceRotation = PieceRotation.Clockwise90;
                            break;
                        case "+\\":
                            pieceRotation = PieceRotation.Clockwise135;
                            break;
                        case "- ":
                            pieceRotation = PieceRotation.UpsideDown;
                            break;
                        case "-/":
                            pieceRotation = PieceRotation.Counterclockwise135;
                            break;
                        case "--":
                            pieceRotation = PieceRotation.Counterclockwise90;
                            break;
                        case "-\\":
                            pieceRotation = PieceRotation.Counterclockwise45;
                            break;
                    }
                    // Letters whose case sets nothing, such as C, D, L, M and O, leave the type as
                    // None, and the piece is still added with its color and square.
                    PieceTypes pieceType = PieceTypes.None;
                    switch (matchstring)
                    {
                        case 'K':
                            pieceType = PieceTypes.King;
                            break;
                        case 'Q':
                            pieceType = PieceTypes.Queen;
                            break;
                        case 'N':
                            pieceType = PieceTypes.Horse;
                            break;
                        case 'B':
                            pieceType = PieceTypes.Bishop;
                            break;
                        case 'R':
                            pieceType = PieceTypes.Rock;
                            break;
                        case 'P':
                            pieceType = PieceTypes.Pawn;
                            break;
                        case 'A':
                            pieceType = PieceTypes.HorseBishop;
                            break;
                        case 'E':
                            pieceType = PieceTypes.HorseQueen;
                            break;
                        case 'T':
                            pieceType = PieceTypes.HorseTower;
                            break;
                        case 'C':
                            break;
                        case 'D':
                            break;
                        case 'L':
                            break;
                        case 'M':
                            break;
                        case 'O':
                            break;
                        case 'S':
                            break;
                    }
                    // The column comes from the token position and the row from the row position,
                    // both zero-based.
                    CellColumns column = (CellColumns)(eindex - 1);
                    CellRows trav = (CellRows)(traverse - 1);
                    Piece p = new Piece(pieceType, color, column, trav, pieceRotation);
                    _pieces.Add(p);
                }
            }
        }

        /// <summary>
        /// Removes the first piece listed on the new piece's square, then appends the given object
        /// itself rather than a copy.
        /// </summary>
        public void AddPiece(Piece piece)
        {
            RemovePieceAtPosition(piece.Location);
            _pieces.Add(piece);
        }

        /// <summary>
        /// Removes the first piece found on the arrival square and then changes the moved piece's
        /// Location. It does not check that the moved piece belongs to _pieces.
        /// </summary>
        public void MovePiece(Piece piece, CellLocation arrivallocation)
        {
            RemovePieceAtPosition(arrivallocation);
            piece.Location = arrivallocation;
        }

        /// <summary>
        /// Exchanges the squares of the two pieces by giving each one a new CellLocation built from
        /// the other's column and row. The list itself is not touched.
        /// </summary>
        public void SwapPiece(Piece piece1, Piece piece2)
        {
            CellLocation l1 = new CellLocation(piece1.Location.Column, piece1.Location.Traverse);
            CellLocation l2 = new CellLocation(piece2.Location.Column, piece2.Location.Traverse);
            piece1.Location = l2;
            piece2.Location = l1;
        }

        /// <summary>
        /// Locations are compared by their ToString text, so two different CellLocation objects for
        /// the same square match. Only the first match is removed, and the break right after Remove
        /// stops the foreach before it would continue over the changed list.
        /// </summary>
        public void RemovePieceAtPosition(CellLocation location)
        {
            foreach (Piece piece in _pieces)
            {
                if (piece.Location.ToString() == location.ToString())
                {
                    _pieces.Remove(piece);
                    break;
                }

            }
        }

        /// <summary>
        /// Returns the first piece whose location text equals the given one, or null for a null
        /// location or an empty square. GetNotation calls this once for each of the 64 squares.
        /// </summary>
        public Piece GetPieceAtPosition(CellLocation location)
        {
            if (location == null) return null;
            Piece temp = null;
            foreach (Piece piece in _pieces)
            {
                if (piece.Location.ToString() == location.ToString())
                {
                    temp = piece;
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// Passes a new empty list, so Popeye output gets the default options and no caller list is
        /// changed.
        /// </summary>
        public string GetNotation(NotationTypes type)
        {
            return GetNotation(type, new List<string>());
        }

        /// <summary>
        /// Builds the board text for the chosen notation and returns "" for any type not handled.
        /// For Popeye, options are added to the _options list, so a list passed in by the caller
        /// comes back with the extra entries.
        /// </summary>
        public string GetNotation(NotationTypes type, List<string> _options)
        {
            string result = "";
            int skips;
            int prevtraverse;
            switch (type)
            {
                #region Problemiste
                case NotationTypes.Problemiste: 
                    skips = 0;
                    prevtraverse = 0;
                    // Walks the 64 squares row by row. DivRem on the 1-based index gives the row
                    // and a column from 1 to 8, where remainder 0 means the last column of the
                    // previous row. Index 8 gives row 0, column 7, and index 9 gives row 1, column
                    // 0.
                    for (int index = 1; index <= 64; index ++)
                    {
                        int traverse;
                        int column;
                        traverse = Math.DivRem(index, 8, out column);
                        if (column == 0)
                        {
                            column = 8;
                            traverse--;
                        }
                        column--;
                        // On each new row, pending empty squares are written as a digit and then a
                        // '/'. prevtraverse starts at 0, so the first row gets no leading slash.
                        if (prevtraverse != traverse)
                        {
                            if (skips > 0)
                                result += skips.ToString();
                            result += "/";
                            skips = 0;
                            prevtraverse = traverse;
                        }
                        Piece p = GetPieceAtPosition(new CellLocation((CellColumns)column, (CellRows)traverse));

                        // An empty square only raises skips, and each written piece first writes
                        // the pending count. A run of empty squares therefore appears as a single
                        // digit from 1 to 8, as in "2K5".
                        if (p == null)
                        {
                            skips++;
                        }
                        else
                        {
                            switch (p.Type)
                            {
                                // In this notation every color other than White is written in
                                // lower case, so neutral pieces look black. The three combined
                                // types and None are counted as empty squares, and rotation is not
                                // written.
                                case PieceTypes.King:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "K";
                                    else
                                        result += "k";
                                    skips = 0;
                                    break;
                                case PieceTypes.Queen:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "Q";
                                    else
                                        result += "q";
                                    skips = 0;
                                    break;
                                case PieceTypes.Rock:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "R";
                                    else
                                        result += "r";
                                    skips = 0;
                                    break;
                                case PieceTypes.Bishop:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "B";
                                    else
                                        result += "b";
                                    skips = 0;
                                    break;
                                case PieceTypes.Horse:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "N";
                                    else
                                        result += "n";
                                    skips = 0;
                                    break;
                                case PieceTypes.Pawn:
                                    if (skips > 0)
                                        result += skips.ToString();
                                    if (p.Color == PieceColors.White)
                                        result += "P";
                                    else
                                        result += "p";
                                    skips = 0;
                                    break;
                                case PieceTypes.HorseQueen:
                                    skips++;
                                    break;
                                case PieceTypes.HorseTower:
                                    skips++;
                                    break;
                                case PieceTypes.HorseBishop:
                                    skips++;
                                    break;
                                case PieceTypes.None:
                                    skips++;
                                    break;
                                default:
                                    skips++;
                                    break;
                            }
                        }
                    }
                    // Empty squares at the end of the last row are written here, because no row
                    // change follows the 64th square.
                    if (skips > 0)
                        result += skips.ToString();
                    return result;
                #endregion

                #region Popeye
                case NotationTypes.Popeye:
                    result = "BeginProblem\r\n";
                    int opzioniDate = _options.Count;   // WhiteToPlay e Duplex, aggiunte qui sotto, non tolgono le opzioni di default
                    // The conditions are joined by spaces on one line, which is written only when
                    // at least one condition exists.
                    if (_conditions.Count > 0)
                    {
                        result += ("Condition " + Utility.GetSingleStringFromList(_conditions, " ")).Trim() + "\r\n";
                    }
                    if (_pieces.Count > 0)
                    {
                        // Pieces with a fairy attribute come first, sorted by attribute, and
                        // pieces without one follow. Each group is formatted by GetPieceList.
                        result += "Pieces\r\n";
                        // fairy first ordered by attribute
                        var fairies = (from p in _pieces
                                       where (p.FairyAttribute != PieceAttributes.None)
                                       orderby p.FairyAttribute
                                       select p)
                                       .ToList();
                        if (fairies.Count > 0)
                            result += GetPieceList(fairies);
                        //normals
                        var normals = (from p in _pieces
                                       where (p.FairyAttribute == PieceAttributes.None)
                                       select p)
                                       .ToList();
                        if (normals.Count > 0)
                            result += GetPieceList(normals);
                    }
                    result += "Stipulation ";
                    // A fractional move count is rounded up and adds the WhiteToPlay option. For
                    // example, Moves 2.5 is written as 3 together with WhiteToPlay.
                    decimal moves = _probleminfo.Moves;
                    if (Math.Truncate(moves) != moves)
                    {
                        moves = Math.Truncate(moves) + decimal.One;
                        _options.Add("WhiteToPlay");
                    }
                    // For type Other, the text is OtherTypeDesc, then '#' or, for a stalemate
                    // objective, '=', then the move count; OtherTypeDesc "h" with 2 moves gives
                    // "h#2". Every other type takes its prefix from GetShortDesc.
                    if (_probleminfo.StipulationType == ProblemStipulationsType.Other)  // mat
                    {
                        string ender = "#";
                        if (_probleminfo.StipulationObjective == ProblemStipulationsObjective.Stalemate)
                            ender = "=";
                        result += _probleminfo.OtherTypeDesc + ender + moves.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                        result += _probleminfo.GetShortDesc() + moves.ToString(CultureInfo.InvariantCulture);
                    result += "\r\n";
                    string op = "";
                    // Each twin becomes one line collected in op. These lines are appended only
                    // after the Option line, because a Duplex twin adds to _options instead of
                    // writing a line, and the options must be complete first.
                    foreach (Twin twin in _twins)
                    {
                        // The twin values are joined three ways. For values "x", "y" and "z",
                        // value1 is "x y z", value2 "x yz" and value3 "xyz", and each twin type
                        // uses one of them.
                        string value1 = (twin.Value1 + " " + twin.Value2 + " " + twin.Value3).Trim();
                        string value2 = (twin.Value1 + " " + twin.Value2 + twin.Value3).Trim();
                        string value3 = (twin.Value1 + twin.Value2 + twin.Value3).Trim();
                        string prefix = "Twin ";
                        // Twins in Combined mode get the "Twin Cont " prefix instead of "Twin ".
                        if (twin.Mode == TwinModes.Combined)
                        {
                            prefix = "Twin Cont ";
                        }
                        switch (twin.Type)
                        {
                            case TwinTypes.MovePiece:
                                op += prefix + "Move " + value2 + "\r\n";
                                break;
                            case TwinTypes.RemovePiece:
                                op += prefix + "Remove " + value3 + "\r\n";
                                break;
                            case TwinTypes.AddPiece:
                                op += prefix + "Add " + value1 + "\r\n";
                                break;
                            case TwinTypes.Substitute:
                                op += prefix + "Substitute " + value2 + "\r\n";
                                break;
                            case TwinTypes.SwapPieces:
                                op += prefix + "Exchange " + value2 + "\r\n";
                                break;
                            case TwinTypes.Rotation90:
                                op += prefix + "Rotate 90\r\n";
                                break;
                            case TwinTypes.Rotation180:
                                op += prefix + "Rotate 180\r\n";
                                break;
                            case TwinTypes.Rotation270:
                                op += prefix + "Rotate 270\r\n";
                                break;
                            // Normal and toroidal shifts produce the same line.
                            case TwinTypes.TraslateNormal:
                                op += prefix + "Shift " + value2 + "\r\n";
                                break;
                            case TwinTypes.TraslateToroidal:
                                op += prefix + "Shift " + value2 + "\r\n";
                                break;
                            case TwinTypes.MirrorHorizontal:
                                op += prefix + "Mirror a1<-->a8\r\n";
                                break;
                            case TwinTypes.MirrorVertical:
                                op += prefix + "Mirror a1<-->h1\r\n";
                                break;
                            case TwinTypes.ChangeProblemType:
                                op += prefix + string.Format("Stipulation {0}\r\n", value1);
                                break;
                            case TwinTypes.Duplex:
                                _options.Add("Duplex");
                                break;
                            case TwinTypes.AfterKey:
                                op += prefix + "AfterKey\r\n";
                                break;
                            case TwinTypes.SwapColors:
                                op += prefix + "PolishType\r\n";
                                break;
                            case TwinTypes.Stipulation:
                                op += prefix + string.Format("Stipulation {0}\r\n", value3);
                                break;
                            // Diagram twins produce no line.
                            case TwinTypes.Diagram:
                                break;
                        }
                    }
                    // The default options NoBoard, Try, Set and Variation are added only when the
                    // caller passed an empty list. WhiteToPlay or Duplex added above do not count,
                    // because opzioniDate was taken before they were added.
                    if (opzioniDate == 0)
                    {
                        _options.Add("NoBoard");
                        _options.Add("Try");
                        _options.Add("Set");
                        _options.Add("Variation");
                    }
                    result += ("Option " + Utility.GetSingleStringFromList(_options, " ")).Trim() + "\r\n";
                    result += op;
                    result += "EndProblem\r\n";
                    
                    return result;
                #endregion

                #region Accademia del Problema
                case NotationTypes.AccademiaDelProblema:
                    skips = 0;
                    prevtraverse = 0;
                    // Same square walk as the Problemiste case, but every piece type gets a
                    // letter: E, T and A stand for the three combined types, neutral pieces get a
                    // '*' prefix, and a rotated piece gets a ':' suffix. This is the syntax that
                    // LoadPiecesByFen parses.
                    for (int index = 1; index <= 64; index++)
                    {
                        int traverse;
                        int column;
                        traverse = Math.DivRem(index, 8, out column);
                        if (column == 0)
                        {
                            column = 8;
                            traverse--;
                        }
                        column--;
                        if (prevtraverse != traverse)
                        {
                            if (skips > 0)
                                result += skips.ToString();
                            result += "/";
                            skips = 0;
                            prevtraverse = traverse;
                        }
                        Piece p = GetPieceAtPosition(new CellLocation((CellColumns)column, (CellRows)traverse));

                        if (p == null)
                        {
                            skips++;
                        }
                        else
                        {
                            switch (p.Type)
                            {
                                case PieceTypes.None:
                                    skips++;
                                    break;
                                case PieceTypes.King:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "K";
                                    else if (p.Color == PieceColors.Both) result += "*K";
                                    else result += "k";
                                    skips = 0;
                                    break;
                                case PieceTypes.Queen:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "Q";
                                    else if (p.Color == PieceColors.Both) result += "*Q";
                                    else result += "q";
                                    skips = 0;
                                    break;
                                case PieceTypes.Rock:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "R";
                                    else if (p.Color == PieceColors.Both) result += "*R";
                                    else result += "r";
                                    skips = 0;
                                    break;
                                case PieceTypes.Bishop:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "B";
                                    else if (p.Color == PieceColors.Both) result += "*B";
                                    else result += "b";
                                    skips = 0;
                                    break;
                                case PieceTypes.Horse:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "N";
                                    else if (p.Color == PieceColors.Both) result += "*N";
                                    else result += "n";
                                    skips = 0;
                                    break;
                                case PieceTypes.Pawn:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "P";
                                    else if (p.Color == PieceColors.Both) result += "*P";
                                    else result += "p";
                                    skips = 0;
                                    break;
                                case PieceTypes.HorseQueen:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "E";
                                    else if (p.Color == PieceColors.Both) result += "*E";
                                    else result += "e";
                                    skips = 0;
                                    break;
                                case PieceTypes.HorseTower:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "T";
                                    else if (p.Color == PieceColors.Both) result += "*T";
                                    else result += "t";
                                    skips = 0;
                                    break;
                                case PieceTypes.HorseBishop:
                                    if (skips > 0) result += skips.ToString();
                                    if (p.Color == PieceColors.White) result += "A";
                                    else if (p.Color == PieceColors.Both) result += "*A";
                                    else result += "a";
                                    skips = 0;
                                    break;
                                default:
                                    skips++;
                                    break;
                            }
                            // The suffix is ':' followed by the rotation's numeric enum value,
                            // written after the piece letter.
                            if (p.Rotation != PieceRotation.NoRotation)
                                result += ":" + ((int)p.Rotation).ToString();
                        }
                    }
                    if (skips > 0)
                        result += skips.ToString();
                    return result;
                #endregion

                default:
                    return "";
            }
        }

        /// <summary>
        /// Formats pieces as Popeye lines. Each piece with a fairy attribute gets its own "Color
        /// Attribute piece+square" line, while plain pieces are gathered into one space-separated
        /// line each for White, Black and Neutral. The piece code is FairyType used as a format
        /// string filled with FairyParms when FairyType is set; otherwise it is a code from the
        /// type, with the knight written as "S".
        /// </summary>
        private string GetPieceList(List<Piece> pieces)
        {
            string result = "";
            string whites = "";
            string blacks = "";
            string neutro = "";
            var items = from p in pieces
                        orderby p.FairyAttribute
                        select p;
            bool onlystring = true;
            foreach (Piece p in items)
            {
                // onlystring is recomputed for every piece, so whether a piece gets its own line
                // or joins a color group depends only on that piece's attribute.
                onlystring = (p.FairyAttribute == PieceAttributes.None);
                string fairyparm = "";
                if (string.IsNullOrEmpty(p.FairyType))
                {
                    switch (p.Type)
                    {
                        case PieceTypes.King:
                            fairyparm += "K"; break;
                        case PieceTypes.Queen:
                            fairyparm += "Q"; break;
                        case PieceTypes.Rock:
                            fairyparm += "R"; break;
                        case PieceTypes.Bishop:
                            fairyparm += "B"; break;
                        case PieceTypes.Horse:
                            fairyparm += "S"; break;
                        case PieceTypes.Pawn:
                            fairyparm += "P"; break;
                        case PieceTypes.HorseQueen:
                            fairyparm += "AM"; break;
                        case PieceTypes.HorseTower:
                            fairyparm += "EM"; break;
                        case PieceTypes.HorseBishop:
                            fairyparm += "PR"; break;
                    }
                }
                else
                {
                    fairyparm += string.Format(p.FairyType, p.FairyParms.ToArray());
                }
                if (!onlystring)
                {
                    // An attributed piece that is neither White nor Black is labeled Neutral.
                    string c = p.Color == PieceColors.White ? "White" : p.Color == PieceColors.Black ? "Black" : "Neutral";
                    string a = System.Enum.GetName(typeof(PieceAttributes), p.FairyAttribute);
                    result += c + " " + a + " " + fairyparm + Cell.GetCellDesc(p.Location) + "\r\n";
                }
                else
                {
                    // A plain piece whose color is none of White, Black or Both is not written.
                    if (p.Color == PieceColors.White)
                        whites += fairyparm + Cell.GetCellDesc(p.Location) + " ";
                    if (p.Color == PieceColors.Black) blacks += fairyparm + Cell.GetCellDesc(p.Location) + " ";
                    if (p.Color == PieceColors.Both) neutro += fairyparm + Cell.GetCellDesc(p.Location) + " ";
                }
            }
            // Each color line is written only when it has content, and it ends with a space before
            // the CRLF.
            if (!string.IsNullOrEmpty(whites.Trim()))
                result += "White " + whites + "\r\n";
            if (!string.IsNullOrEmpty(blacks.Trim()))
                result += "Black " + blacks + "\r\n";
            if (!string.IsNullOrEmpty(neutro.Trim()))
                result += "Neutral " + neutro + "\r\n";
            return result;
        }

        /// <summary>
        /// A ranking of 0 means no ranking. Ranking 2 with description "Prize" gives "2° Prize",
        /// while ranking 0 returns the description, or "" when it is null.
        /// </summary>
        public string GetCompletePrizeDescription()
        {
            if (_Prizeranking != 0)
                return _Prizeranking.ToString() + "° " + _Prizedescription;
            else
                return _Prizedescription ?? "";
        }

        /// <summary>
        /// Applies one transformation to every piece and then replaces _pieces with a new list of
        /// the pieces that are kept; these are the same objects, changed in place. Only the Move
        /// types can drop a piece: their helpers return -1 when the piece would leave the board,
        /// its location stays as it was, and it is left out of the new list.
        /// </summary>
        public void ModifyBoard(ModifyTypes type)
        {
            List<Piece> ChangedPieces = new List<Piece>();
            foreach (Piece piece in _pieces)
            {
                Piece tempPiece = piece;
                int newplace = 0;
                switch (type)
                {
                    case ModifyTypes.Rotation90:
                        // For 90 degrees, the old row picks the new column and the old column
                        // picks the new row. A piece on ColA, Row1 goes to ColA, Row8, and one on
                        // ColH, Row1 goes to ColA, Row1.
                        piece.Location = new CellLocation(
                            RowToColumn90(piece.Location.Traverse),
                            ColumnToRow90(piece.Location.Column));
                        newplace = 0;
                        break;
                    case ModifyTypes.Rotation270:
                        piece.Location = new CellLocation(
                             RowToColumn270(piece.Location.Traverse),
                             ColumnToRow270(piece.Location.Column));
                        newplace = 0;
                        break;
                    case ModifyTypes.FlipH:
                        piece.Location = new CellLocation(piece.Location.Column, FlipRow(piece.Location.Traverse));
                        newplace = 0;
                        break;
                    case ModifyTypes.FlipV:
                        piece.Location = new CellLocation(FlipColumn(piece.Location.Column), piece.Location.Traverse);
                        newplace = 0;
                        break;
                    case ModifyTypes.MoveUp:
                        newplace = MoveUp(ref tempPiece);
                        break;
                    case ModifyTypes.MoveDown:
                        newplace = MoveDown(ref tempPiece);
                        break;
                    case ModifyTypes.MoveLeft:
                        newplace = MoveLeft(ref tempPiece);
                        break;
                    case ModifyTypes.MoveRight:
                        newplace = MoveRight(ref tempPiece);
                        break;
                    case ModifyTypes.RevertColors:
                        // Neutral pieces and pieces with color None keep their color.
                        if (tempPiece.Color == PieceColors.Black)
                            tempPiece.Color = PieceColors.White;
                        else if (tempPiece.Color == PieceColors.White)
                            tempPiece.Color = PieceColors.Black;
                        break;
                }
                // newplace stays 0 for every type except the Move types, so only a shift off the
                // board removes a piece.
                if (newplace != -1) ChangedPieces.Add(tempPiece);
            }

            _pieces = ChangedPieces;
        }

        /// <summary>
        /// The final return covers values outside the eight named columns.
        /// </summary>
        private CellRows ColumnToRow90(CellColumns col)
        {
            switch (col)
            {
                case CellColumns.ColA: return CellRows.Row8;
                case CellColumns.ColB: return CellRows.Row7;
                case CellColumns.ColC: return CellRows.Row6;
                case CellColumns.ColD: return CellRows.Row5;
                case CellColumns.ColE: return CellRows.Row4;
                case CellColumns.ColF: return CellRows.Row3;
                case CellColumns.ColG: return CellRows.Row2;
                case CellColumns.ColH: return CellRows.Row1;
            }
            return CellRows.Row1;
        }

        /// <summary>
        /// Reverses ColumnToRow90, so ColA maps to Row1 and ColH to Row8; the final return covers
        /// unnamed values.
        /// </summary>
        private CellRows ColumnToRow270(CellColumns col)
        {
            switch (col)
            {
                case CellColumns.ColA: return CellRows.Row1;
                case CellColumns.ColB: return CellRows.Row2;
                case CellColumns.ColC: return CellRows.Row3;
                case CellColumns.ColD: return CellRows.Row4;
                case CellColumns.ColE: return CellRows.Row5;
                case CellColumns.ColF: return CellRows.Row6;
                case CellColumns.ColG: return CellRows.Row7;
                case CellColumns.ColH: return CellRows.Row8;
            }
            return CellRows.Row8;
        }

        /// <summary>
        /// Rows map straight onto columns in order, Row1 to ColA up to Row8 to ColH.
        /// </summary>
        private CellColumns RowToColumn90(CellRows row)
        {
            switch (row)
            {
                case CellRows.Row1: return CellColumns.ColA;
                case CellRows.Row2: return CellColumns.ColB;
                case CellRows.Row3: return CellColumns.ColC;
                case CellRows.Row4: return CellColumns.ColD;
                case CellRows.Row5: return CellColumns.ColE;
                case CellRows.Row6: return CellColumns.ColF;
                case CellRows.Row7: return CellColumns.ColG;
                case CellRows.Row8: return CellColumns.ColH;
            }
            return CellColumns.ColH;
        }

        /// <summary>
        /// Reverses RowToColumn90 so that a 270-degree turn undoes a 90-degree one: Row1 maps to
        /// ColH and Row8 to ColA.
        /// </summary>
        private CellColumns RowToColumn270(CellRows row)
        {
            switch (row)
            {
                case CellRows.Row1: return CellColumns.ColH;
                case CellRows.Row2: return CellColumns.ColG;
                case CellRows.Row3: return CellColumns.ColF;
                case CellRows.Row4: return CellColumns.ColE;
                case CellRows.Row5: return CellColumns.ColD;
                case CellRows.Row6: return CellColumns.ColC;
                case CellRows.Row7: return CellColumns.ColB;
                case CellRows.Row8: return CellColumns.ColA;
            }
            return CellColumns.ColA;
        }

        /// <summary>
        /// Mirrors a column index within 0 to 7, the range LoadPiecesByFen produces, so index 2
        /// becomes 5 and index 7 becomes 0.
        /// </summary>
        private CellColumns FlipColumn(CellColumns col)
        {
            return (CellColumns)(7 - (int)col);
        }

        /// <summary>
        /// Mirrors a row index the same way, so row 0 and row 7 trade places.
        /// </summary>
        private CellRows FlipRow(CellRows row)
        {
            return (CellRows)(7 - (int)row);
        }

        /// <summary>
        /// Lowers the column index by one directly on the piece's CellLocation and returns the new
        /// index. At index 0 it returns -1 and changes nothing. A valid result of 0 still counts as
        /// kept, since ModifyBoard only tests for -1.
        /// </summary>
        private int MoveLeft(ref Piece piece)
        {
            int iscol = (int)piece.Location.Column;
            iscol--;
            if (iscol < 0)
                return -1;
            piece.Location.Column = (CellColumns)iscol;
            return iscol;
        }

        /// <summary>
        /// Raises the column index by one in place and returns -1 without changing anything when
        /// the index would pass 7.
        /// </summary>
        private int MoveRight(ref Piece piece)
        {
            int iscol = (int)piece.Location.Column;
            iscol++;
            if (iscol > 7)
                return -1;
            piece.Location.Column = (CellColumns)iscol;
            return iscol;
        }

        /// <summary>
        /// Lowers the Traverse index, toward the row the row string lists first, and returns -1
        /// when the index would drop below 0.
        /// </summary>
        private int MoveUp(ref Piece piece)
        {
            int istrav = (int)piece.Location.Traverse;
            istrav--;
            if (istrav < 0)
                return -1;
            piece.Location.Traverse = (CellRows)istrav;
            return istrav;
        }

        /// <summary>
        /// Raises the Traverse index in place and returns -1 when the index would pass 7.
        /// </summary>
        private int MoveDown(ref Piece piece)
        {
            int istrav = (int)piece.Location.Traverse;
            istrav++;
            if (istrav > 7)
                return -1;
            piece.Location.Traverse = (CellRows)istrav;
            return istrav;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new PositionInfo and copies every part into new objects. Pieces are rebuilt
        /// with their own FairyParms array copy, and conditions, composers, twins and decorators
        /// are copied field by field. ProblemInfo is recreated through its constructor, with
        /// OtherTypeDesc set afterwards because the constructor does not take it.
        /// </summary>
        public object Clone()
        {
            PositionInfo clone = new PositionInfo();
            foreach (Piece piece in _pieces)
            {
                clone.Pieces.Add(new Piece(piece.Type, piece.Color, piece.Location.Column, piece.Location.Traverse, piece.Rotation,piece.FairyAttribute )
                {
                    FairyParms =(string[])piece.FairyParms.Clone(),
                    FairyType =piece.FairyType 
                });
            }
            string[] condis = new string[this._conditions.Count];
            this._conditions.CopyTo(condis);
            clone.Conditions.AddRange(condis);
            // Tags and CellDecorators stay null in the clone when they are null here.
            if (this._tags != null)
            {
                string[] tags = new string[_tags.Count];
                _tags.CopyTo(tags);
                clone.Tags = new List<string>();
                clone.Tags.AddRange(tags);
            }
            if (this._cellDecorators != null)
            {
                clone.CellDecorators = new List<CellDecorator>();
                clone.CellDecorators.AddRange(_cellDecorators.Select(d => new CellDecorator { Column = d.Column, Traverse = d.Traverse, Type = d.Type, Value = d.Value }));
            }
            clone.Composers.AddRange(_composers.Select(c => new ProblemComposer(c.NameAndSurname, c.Address, c.City, c.Phone) { ZipCode = c.ZipCode, StateOrProvince = c.StateOrProvince, Country = c.Country }));
            clone.Twins.AddRange(_twins.Select(t => new Twin { Type = t.Type, Value1 = t.Value1, Value2 = t.Value2, Value3 = t.Value3, Mode = t.Mode }));

            // Only the date part is copied, so the time of day is dropped. In the lines that
            // follow, null or empty strings become "".
            clone.Date = _date.Date;
            clone.Note = string.IsNullOrEmpty(this._note) ? "" : _note;
            clone.NoteRtf = string.IsNullOrEmpty(this._noteRtf) ? "" : _noteRtf;
            clone.PersonalID = string.IsNullOrEmpty(this._personalid) ? "" : _personalid;
            clone.PrizeDescription = string.IsNullOrEmpty(this._Prizedescription) ? "" : _Prizedescription;
            clone.Source = string.IsNullOrEmpty(this._source) ? "" : _source;
            clone.PrizeRanking = this._Prizeranking;
            clone.TwinSequence = _twinsequence;
            clone.ProblemInfo = new ProblemTypeInfo(
                _probleminfo.StipulationType,
                _probleminfo.IsMaximum, _probleminfo.IsSerie,
                _probleminfo.Moves,
                _probleminfo.StipulationObjective);
            clone.ProblemInfo.OtherTypeDesc = _probleminfo.OtherTypeDesc;
            return clone;
        }

        /// <summary>
        /// Returns the composer names joined with CRLF, in list order.
        /// </summary>
        public string GetAuthors()
        {
            return Utility.GetSingleStringFromList(
                (from ProblemComposer c in this._composers
                 select c.NameAndSurname).ToList(), "\r\n");
           
        }

        /// <summary>
        /// Returns each twin's ToString text, one per line, in list order.
        /// </summary>
        public string GetTwins()
        {
            return Utility.GetSingleStringFromList(
                (from Twin t in this._twins
                 select t.ToString()).ToList(), "\r\n");
        }

        /// <summary>
        /// Returns "" when there are no tags; otherwise returns the tags sorted in default string
        /// order, joined with CRLF.
        /// </summary>
        public string GetTags()
        {
            if (this._tags == null) return "";
            return Utility.GetSingleStringFromList(
                (from string t in this._tags
                 orderby t
                 select t).ToList(), "\r\n");
        }

        /// <summary>
        /// Returns false when any rotated piece has no FairyType set, and true otherwise, including
        /// for an empty board.
        /// </summary>
        public bool CheckFairyPieces()
        {
            bool retval = true;
            foreach (Piece p in _pieces)
            {
                // un pezzo ruotato è un pezzo fairy: per Popeye serve il suo tipo
                if (p.Rotation != PieceRotation.NoRotation && string.IsNullOrEmpty(p.FairyType)) retval = false;
            }
            return retval;
        }
        #endregion
    }
}
