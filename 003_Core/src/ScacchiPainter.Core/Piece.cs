using System;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// definisce un pezzo degli scacchi
    /// </summary>
    public class Piece
    {
        private PieceTypes _type;
        private PieceColors _color;
        private CellLocation _location;
        private PieceRotation _rotation;
        private string _fairy;
        /// <summary>
        /// Starts with two empty entries so Title can trim them, as long as no caller stores null
        /// in them.
        /// </summary>
        private string[] _parms = new string[] { "", "" };
        private PieceAttributes _attribute;

        /// <summary>
        /// Il tipo del pezzo
        /// </summary>
        public PieceTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Il colore del pezzo
        /// </summary>
        public PieceColors Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Posizione del pezzo sulla scacchiera
        /// </summary>
        public CellLocation Location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// Ruotazione del pezzo
        /// </summary>
        public PieceRotation Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        /// <summary>
        /// imposta o recupera il nome specifico popeye dello stile fairy
        /// </summary>
        public string FairyType
        {
            get { return _fairy; }
            set { _fairy = value; }
        }

        /// <summary>
        /// imposta o recupera gli attributi fairy del pezzo
        /// </summary>
        public PieceAttributes FairyAttribute
        {
            get { return _attribute; }
            set { _attribute = value; }
        }

        /// <summary>
        /// Setta o restituisce i parametri personalizzati dello stile fairy
        /// </summary>
        /// <remarks>Numero e;emento array deve essere 2</remarks>
        public string[] FairyParms
        {
            get { return _parms; }
            set
            {
                // Keeps the array at exactly two elements. The getter hands out the same array, so
                // callers can change elements but not the count. A null value throws
                // NullReferenceException here, not IndexOutOfRangeException.
                if (value.Length != 2)
                {
                    throw new IndexOutOfRangeException("L'array dei parametri deve essere lunga 2");
                }
                _parms = value;
            }
        }

        /// <summary>
        /// Titolo che descrive dal punto di vista delle regole il pezzo
        /// </summary>
        /// <returns></returns>
        public string Title
        {
            get
            {
                string s = this.ToString();

                // A null or empty FairyType leaves the title as the short description alone.
                if (!string.IsNullOrEmpty(_fairy))
                {
                    s = s +"\r\n[" + _fairy;
                    // Precondition: _fairy must be a code in FairyPieces.Instance, otherwise the
                    // indexer returns null and this line throws. Both _parms elements must be
                    // non-null, because they are trimmed.
                    s += FairyPieces.Instance[_fairy].Descrizione;
                    // Example: FairyType "am" with Descrizione "amazon" and parameters "1" and "2"
                    // gives "K\r\n[amamazon {1; 2}]". With only the second parameter set, the
                    // braces hold "{; 2}".
                    if ( _parms[0].Trim() +_parms[1].Trim() != "")
                    {
                        s += " {";
                        if (_parms[0].Trim() != "")
                        {
                            s += _parms[0].Trim();
                        }
                        if (_parms[1].Trim() != "")
                        {
                            s = s +"; " +  _parms[1].Trim();
                        }
                        s += "}";
                    }
                    s += "]";
                }
                return s;
            }
        }

        /// <summary>
        /// costruttore base del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo (cella di partenza)</param>
        /// <param name="traverse">traversa del pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = PieceRotation.NoRotation;
            // Empty string rather than null, so Title skips the fairy part for plain pieces.
            this._fairy = "";
            _attribute = PieceAttributes.None;
        }

        /// <summary>
        /// costruttore base del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo (cella di partenza)</param>
        /// <param name="traverse">traversa del pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, string fairytype)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = PieceRotation.NoRotation;
            // fairytype is stored as given. A null is kept, and Title treats it like an empty
            // string.
            this._fairy = fairytype;
            _attribute = PieceAttributes.None;
        }

        /// <summary>
        /// Costruttore avanzato del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo</param>
        /// <param name="traverse">traversa del pezzo</param>
        /// <param name="rotation">rotazione da dare al pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, PieceRotation rotation)
        {
            // _attribute is not assigned here, so it keeps the enum's default value instead of
            // being set to None explicitly.
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = rotation;
            this._fairy = "";
        }

        /// <summary>
        /// Costruttore avanzato del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo</param>
        /// <param name="traverse">traversa del pezzo</param>
        /// <param name="rotation">rotazione da dare al pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, PieceRotation rotation, string fairytype)
        {
            // _attribute is not assigned here either. fairytype is stored as given, and a null is
            // kept, which Title treats like an empty string.
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = rotation;
            this._fairy = fairytype;
        }

        /// <summary>
        /// costruttore base del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo (cella di partenza)</param>
        /// <param name="traverse">traversa del pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, PieceAttributes fairyattribute)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = PieceRotation.NoRotation;
            this._fairy = "";
            _attribute = fairyattribute;
        }

        /// <summary>
        /// costruttore base del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo (cella di partenza)</param>
        /// <param name="traverse">traversa del pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, string fairytype, PieceAttributes fairyattribute)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = PieceRotation.NoRotation;
            this._fairy = fairytype;
            _attribute = fairyattribute;
        }

        /// <summary>
        /// Costruttore avanzato del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo</param>
        /// <param name="traverse">traversa del pezzo</param>
        /// <param name="rotation">rotazione da dare al pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, PieceRotation rotation, 
            PieceAttributes fairyattribute)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = rotation;
            this._fairy = "";
            _attribute = fairyattribute;
        }

        /// <summary>
        /// Costruttore avanzato del pezzo
        /// </summary>
        /// <param name="type">tipo del pezzo</param>
        /// <param name="color">colore del pezzo</param>
        /// <param name="column">colonna del pezzo</param>
        /// <param name="traverse">traversa del pezzo</param>
        /// <param name="rotation">rotazione da dare al pezzo</param>
        public Piece(PieceTypes type, PieceColors color, CellColumns column, CellRows traverse, PieceRotation rotation,
            string fairytype, PieceAttributes fairyattribute)
        {
            this._type = type;
            this._color = color;
            this._location = new CellLocation(column, traverse);
            this._rotation = rotation;
            this._fairy = fairytype;
            _attribute = fairyattribute;
        }


        #region metodi public

        /// <summary>
        /// Restituisce un numero corrispondente alla cella dell'enumerazione CellCode
        /// </summary>
        /// <returns></returns>
        public int GetCellCode()
        {
            // Each color gets its own band of ten: White 0, Black 10, Both 20, Invisible 30, None
            // 40. A color not listed keeps 0. The bands stay distinct only while every PieceTypes
            // value lies between 0 and 9.
            int offsetColore = 0;
            switch (this._color)
            {
                case PieceColors.None:
                    offsetColore = 40;
                    break;
                case PieceColors.White:
                    offsetColore = 0;
                    break;
                case PieceColors.Black:
                    offsetColore = 10;
                    break;
                case PieceColors.Both:
                    offsetColore = 20;
                    break;
                case PieceColors.Invisible:
                    offsetColore = 30;
                    break;
            }
            // Example: a Black piece whose type value is 3 gives 13.
            return (int)this._type + offsetColore;
        }

        /// <summary>
        /// Definisce un overload al metodo ToString
        /// </summary>
        /// <returns>la descrizione del pezzo in formato breve</returns>
        public override string ToString()
        {
            // Short form only. ToString(true) and GetLongPieceDesc give the longer form.
            return PieceFunctions.GetShortPieceDesc(this);
        }
        
        /// <summary>
        /// Overload ToString potenziato da un parametro che definisce la lunghezza della stringa restituita
        /// </summary>
        /// <param name="lunga">se true, restituisce una descrizione a maggiore lunghezza</param>
        /// <returns></returns>
        public string ToString(bool lunga)
        {
            if (lunga)
            {
                return PieceFunctions.GetLongPieceDesc(this);
            }
            else
            {
                return PieceFunctions.GetShortPieceDesc(this);
            }
        }

        /// <summary>
        /// restituisce una descrizione corta dell'attributo fairy
        /// </summary>
        /// <returns>descrizione breve dell'attributo fairy</returns>
        public string GetFairyAttributeShortDesc()
        {
            // Takes the first three letters of the member name, so None gives "NON". It needs a
            // value that names a single member of at least three letters; otherwise GetName
            // returns null or Substring throws.
            return Enum.GetName(typeof(PieceAttributes), _attribute).Substring(0, 3).ToUpper();
        }

        #endregion
    }

    /// <summary>
    /// Classe che racchiude funzioni per la gestione dei pezzi
    /// </summary>
    public static class PieceFunctions
    {
        #region Public methods

        /// <summary>
        /// variante di ToString che accetta il tipo e colore del pezzo per generare la descrizione del pezzo
        /// </summary>
        /// <param name="tipo">tipo del pezzo</param>
        /// <param name="colore">colore del pezzo</param>
        /// <returns>la descrizione del pezzo descritto</returns>
        public static string GetShortPieceDesc(PieceTypes tipo, PieceColors colore)
        {
            string s = "";
            switch (tipo)
            {
                case PieceTypes.King:
                    s = "K";
                    break;
                case PieceTypes.Queen:
                    s = "Q";
                    break;
                case PieceTypes.Rock:
                    s = "R";
                    break;
                case PieceTypes.Bishop:
                    s = "B";
                    break;
                case PieceTypes.Horse:
                    s = "N";
                    break;
                case PieceTypes.Pawn:
                    s = "P";
                    break;
                case PieceTypes.HorseQueen:
                    s = "A";
                    break;
                case PieceTypes.HorseTower:
                    s = "E";
                    break;
                case PieceTypes.HorseBishop:
                    s = "T";
                    break;
                // A type not listed gives no letter, so a White piece of that type prints "" and a
                // Both piece prints "*".
                default:
                    s = "";
                    break;
            }

            // White gives "K", Black "k", Both "*K", Invisible "%K". None clears the letter
            // whatever the type.
            switch (colore)
            {
                case PieceColors.None:
                    s = "";
                    break;
                case PieceColors.White:
                    s = s.ToUpper();
                    break;
                case PieceColors.Black:
                    s = s.ToLower();
                    break;
                case PieceColors.Both:
                    s = "*" + s.ToUpper();
                    break;
                case PieceColors.Invisible:
                    s = "%" + s.ToUpper();
                    break;
            }
            return s;
        }

        /// <summary>
        /// variante di ToString che accetta un intero pezzo per generare la descrizione del pezzo
        /// </summary>
        /// <param name="pezzo">Pezzo che si desidera descrivere</param>
        /// <returns>descrizione del pezzo</returns>
        public static string GetShortPieceDesc(Piece pezzo)
        {
           return GetShortPieceDesc(pezzo.Type, pezzo.Color);
        }

        /// <summary>
        /// variante di ToString che accetta il tipo e colore del pezzo per generare la descrizione del pezzo
        /// </summary>
        /// <param name="tipo">tipo del pezzo</param>
        /// <param name="colore">colore del pezzo</param>
        /// <returns>la descrizione del pezzo descritto</returns>
        public static string GetLongPieceDesc(PieceTypes tipo, PieceColors colore)
        {
            string s = "";
            switch (tipo)
            {
                case PieceTypes.King:
                    s = "K";
                    break;
                case PieceTypes.Queen:
                    s = "Q";
                    break;
                case PieceTypes.Rock:
                    s = "R";
                    break;
                case PieceTypes.Bishop:
                    s = "B";
                    break;
                case PieceTypes.Horse:
                    s = "N";
                    break;
                case PieceTypes.Pawn:
                    s = "P";
                    break;
                case PieceTypes.HorseQueen:
                    s = "A";
                    break;
                case PieceTypes.HorseTower:
                    s = "E";
                    break;
                case PieceTypes.HorseBishop:
                    s = "T";
                    break;
                default:
                    s = "";
                    break;
            }

            // Same letters as the short form, but White and Black become a prefix: "wK", "bK".
            // Both and Invisible match the short form.
            switch (colore)
            {
                case PieceColors.None:
                    s = "";
                    break;
                case PieceColors.White:
                    s = "w" + s.ToUpper();
                    break;
                case PieceColors.Black:
                    s = "b" + s.ToUpper();
                    break;
                case PieceColors.Both:
                    s = "*" + s.ToUpper();
                    break;
                case PieceColors.Invisible:
                    s = "%" + s.ToUpper();
                    break;
            }
            return s;
        }

        /// <summary>
        /// variante di ToString che accetta un intero pezzo per generare la descrizione del pezzo
        /// </summary>
        /// <param name="pezzo">Pezzo che si desidera descrivere</param>
        /// <returns>descrizione del pezzo</returns>
        public static string GetLongPieceDesc(Piece pezzo)
        {
            // Takes the notation from DefaultNotations instead of the letter table above, so it
            // can differ from GetLongPieceDesc(tipo, colore). A new DefaultNotations is created on
            // every call.
            DefaultNotations notazioni = new DefaultNotations();
            string notazione = notazioni.GetCurrentNotationOfPiece(pezzo.Type);
            string attr = notazioni.GetAttributeDescFromPieceAttribute(pezzo.FairyAttribute);
            string ruot = "";
            string colore = notazioni.GetColorShortDescription (pezzo.Color);
            // A rotated piece shows its FairyType in place of the notation. An unrotated piece
            // ignores FairyType.
            if ( pezzo.Rotation != PieceRotation.NoRotation)
            {
                ruot = pezzo.FairyType;
            }
            // The space and attribute text are always appended, even when the attribute
            // description is empty.
            return colore + (ruot == "" ? notazione : ruot) + " " + attr;
        }
        #endregion


    }
}
