using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// Maps each piece name to its current notation letter and to its Popeye letter, per colour.
    /// Lookups go by Name, or by Popeye letter and colour, and take the first matching entry.
    /// </summary>
    public class DefaultNotations
    {

        /// <summary>
        /// Twelve entries: white King, Queen, Rock, Bishop, Horse, Pawn, then the same six for
        /// black. Popeye letters repeat across colours, so only the colour tells a white entry from
        /// a black one.
        /// </summary>
        List<PieceNotation> _notationlist = new List<PieceNotation>();

        SolutionStyle _style = SolutionStyle.Compact;

        PieceColors _colortomove = PieceColors.White;

        /// <summary>
        /// costruttore di default. usa la notazione italiana
        /// </summary>
        public DefaultNotations()
        {
            _notationlist.Clear();
            // Default current letters are the Italian ones and are shared by both colours; the
            // knight is C here but S in Popeye notation.
            _notationlist.Add(new PieceNotation() { CurrentNotation = "R", Name = "WhiteKing", PopeyeNotation = "K", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "D", Name = "WhiteQueen", PopeyeNotation = "Q", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "T", Name = "WhiteRock", PopeyeNotation = "R", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "A", Name = "WhiteBishop", PopeyeNotation = "B", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "C", Name = "WhiteHorse", PopeyeNotation = "S", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "P", Name = "WhitePawn", PopeyeNotation = "P", Color = PieceColors.White });

            _notationlist.Add(new PieceNotation() { CurrentNotation = "R", Name = "BlackKing", PopeyeNotation = "K", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "D", Name = "BlackQueen", PopeyeNotation = "Q", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "T", Name = "BlackRock", PopeyeNotation = "R", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "A", Name = "BlackBishop", PopeyeNotation = "B", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "C", Name = "BlackHorse", PopeyeNotation = "S", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = "P", Name = "BlackPawn", PopeyeNotation = "P", Color = PieceColors.Black });
        }

        /// <summary>
        /// costruttore con notazione modificabile
        /// </summary>
        /// <param name="notation">notazione, nella forma RDTACPrdtacp</param>
        public DefaultNotations(string notation)
        {
            // The string must hold at least twelve characters in the order of the entries:
            // positions 0-5 are white King, Queen, Rock, Bishop, Horse, Pawn, and 6-11 are black.
            // A shorter string throws IndexOutOfRangeException, and extra characters are ignored.
            // "RDTACPrdtacp" gives the black king "r".
            char[] c = notation.ToCharArray();


            _notationlist.Clear();
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[0].ToString(), Name = "WhiteKing", PopeyeNotation = "K", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[1].ToString(), Name = "WhiteQueen", PopeyeNotation = "Q", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[2].ToString(), Name = "WhiteRock", PopeyeNotation = "R", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[3].ToString(), Name = "WhiteBishop", PopeyeNotation = "B", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[4].ToString(), Name = "WhiteHorse", PopeyeNotation = "S", Color = PieceColors.White });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[5].ToString(), Name = "WhitePawn", PopeyeNotation = "P", Color = PieceColors.White });

            _notationlist.Add(new PieceNotation() { CurrentNotation = c[6].ToString(), Name = "BlackKing", PopeyeNotation = "K", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[7].ToString(), Name = "BlackQueen", PopeyeNotation = "Q", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[8].ToString(), Name = "BlackRock", PopeyeNotation = "R", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[9].ToString(), Name = "BlackBishop", PopeyeNotation = "B", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[10].ToString(), Name = "BlackHorse", PopeyeNotation = "S", Color = PieceColors.Black });
            _notationlist.Add(new PieceNotation() { CurrentNotation = c[11].ToString(), Name = "BlackPawn", PopeyeNotation = "P", Color = PieceColors.Black });
        }

        /// <summary>
        /// Cambia la notazione dell'elemento tramite il suo nome
        /// </summary>
        /// <param name="Name">Nome del pezzo (es: WhiteKing)</param>
        /// <param name="NewLiteralValue">Nuova notazione attuale</param>
        public void SetNotationOfPiece(string Name, string NewLiteralValue)
        {
            // The name must match exactly, including case; an unknown name throws rather than
            // adding an entry.
            var p = _notationlist.Where(n => n.Name == Name).FirstOrDefault();
            if (p == null)
            {
                throw new IndexOutOfRangeException("The searched piece is not in the list!");
            }
            p.CurrentNotation = NewLiteralValue;
        }

        /// <summary>
        /// Restituisce la notazione del pezzo  che ha il nome pasato
        /// </summary>
        /// <param name="Name">nome del pezzo che si deve ricondurre</param>
        /// <returns>notazione attuale del pezzo</returns>
        public string GetCurrentNotationOfPiece(string Name)
        {
            var p = _notationlist.Where(n => n.Name == Name).FirstOrDefault();
            if (p == null)
            {
                // An unknown name comes back unchanged instead of failing.
                return Name;
            }
            return p.CurrentNotation;
        }

        /// <summary>
        /// ritorna la notazione di default del pezzo passato
        /// </summary>
        /// <param name="Tipo">Tipo del pezzo da esaminare</param>
        /// <returns></returns>
        public string GetCurrentNotationOfPiece(PieceTypes Tipo)
        {
            string r="";
            // PieceTypes carries no colour, so the white entries are always used; with the default
            // notation King yields "R".
            switch (Tipo)
            {
                case PieceTypes.None:
                    r = "";
                    break;
                case PieceTypes.King:
                    r = this.GetCurrentNotationOfPiece("WhiteKing");
                    break;
                case PieceTypes.Queen:
                    r = this.GetCurrentNotationOfPiece("WhiteQueen");
                    break;
                case PieceTypes.Rock:
                    r = this.GetCurrentNotationOfPiece("WhiteRock");
                    break;
                case PieceTypes.Bishop:
                    r = this.GetCurrentNotationOfPiece("WhiteBishop");
                    break;
                case PieceTypes.Horse:
                    r = this.GetCurrentNotationOfPiece("WhiteHorse");
                    break;
                case PieceTypes.Pawn:
                    r = this.GetCurrentNotationOfPiece("WhitePawn");
                    break;
                case PieceTypes.HorseQueen:
                    // No entry is named "A", "E" or "T", so these three cases return that letter
                    // as it is, through the fallback for unknown names.
                    r = this.GetCurrentNotationOfPiece("A");
                    break;
                case PieceTypes.HorseTower:
                    r = this.GetCurrentNotationOfPiece("E");
                    break;
                case PieceTypes.HorseBishop:
                    r = this.GetCurrentNotationOfPiece("T");
                    break;
                default:
                    r = "";     // non bisognerebbe mai arrivare qua
                    break;
            }
            return r;
        }

        /// <summary>
        /// Ottiene la descrizione dell'attributo fornito
        /// </summary>
        /// <param name="Attributo">Attributo da convertire</param>
        /// <returns>descrizione dell'attributo</returns>
        public string GetAttributeDescFromPieceAttribute(PieceAttributes Attributo)
        {
            // Display text for an attribute; None and any unlisted value give an empty string.
            string r="";
            switch (Attributo)
            {
                case PieceAttributes.None:
                    r = "";
                    break;
                case PieceAttributes.Chameleon:
                    r = "Chamaleon";
                    break;
                case PieceAttributes.Jigger:
                    r = "Jigger";
                    break;
                case PieceAttributes.Kamikaze:
                    r = "Kamikaze";
                    break;
                case PieceAttributes.Paralysing:
                    r = "Paralysing";
                    break;
                case PieceAttributes.Royal:
                    r = "Royal";
                    break;
                case PieceAttributes.Volage:
                    r = "Volage";
                    break;
                case PieceAttributes.Functionary:
                    r = "Functionary";
                    break;
                case PieceAttributes.HalfNeutral:
                    r = "Half Neutral";
                    break;
                case PieceAttributes.HurdleColourChanging:
                    r = "Hurdle Colour Changing";
                    break;
                case PieceAttributes.Protean:
                    r = "Protean";
                    break;
                case PieceAttributes.Magic:
                    r = "Magic";
                    break;
                case PieceAttributes.Uncapturable:
                    r = "Uncapturable";
                    break;
                default:
                    r = "";
                    break;
            }
            return r;
        }

        /// <summary>
        /// Cerca il il nome associato secondo la notazioen di popeye locale.
        /// </summary>
        /// <param name="PopeyeNotation">notazione di popeye del pezzo</param>
        /// <param name="Color">colore del pezzo</param>
        /// <returns>nome del pezzo, oppure la notazione di popeye, se non riconosce il pezzo</returns>
        public string GetPieceNameFromPopeyeNotation(string PopeyeNotation, PieceColors Color)
        {
            // Both the letter and the colour must match; an unrecognised letter is returned as
            // given.
            var p = _notationlist.Where(n => n.PopeyeNotation == PopeyeNotation && n.Color == Color).FirstOrDefault();
            if (p == null)
            {
                return PopeyeNotation;
            }
            return p.Name;
        }

        /// <summary>
        /// Cerca la notazione attuale partendo da quella di popeye
        /// </summary>
        /// <param name="PopeyeNotation">notazione di popeye del pezzo</param>
        /// <param name="Color">colore del pezzo</param>
        /// <returns>notazione attuale, oppure quella di popeye, se non riconosce il pezzo</returns>
        public string GetCurrentNotationFromPopeyeNotation(string PopeyeNotation, PieceColors Color)
        {
            // An empty letter, as for a pawn move written without one, matches no entry and so
            // comes back as the empty string, leaving pawn moves without a letter.
            var p = _notationlist.Where(n => n.PopeyeNotation == PopeyeNotation && n.Color == Color).FirstOrDefault();
            if (p == null)
            {
                return PopeyeNotation;
            }
            return p.CurrentNotation;
        }

        /// <summary>
        /// Metodo semplificato che traduce da popeye notation a notazione corrente senza capire a che colore o tipo appartiene
        /// </summary>
        /// <param name="e">stringa contenente il testo</param>
        /// <returns>stringa tradotta</returns>
        public string TranslateFromPopeye(string e)
        {
            // "start" is one whitespace character other than a newline, an optional w or b marker
            // and a move number of up to two digits from 1 to 9 followed by any dots. "piece" is
            // an optional Popeye letter, and "end" is a square a1-h8 with an optional "-" or "*".
            // With the default notation " 1.Sf3" becomes " 1.Cf3".
            return Regex.Replace(e, @"(?<start>(?!\n)\s(?<wb>w|b)?([1-9]?[1-9]?(\.)*))(?<piece>[KQRSBP])?(?<end>[a-h][1-8](-|\*)?)", SimpleMatchEvaluator);
        }

        /// <summary>
        /// Traduce da popeye notation a quella presente nell'oggetto
        /// </summary>
        /// <param name="e">stringa contenente il testo</param>
        /// <returns>stringa tradotta</returns>
        public string TranslateFromPopeye(string e, SolutionStyle tipo, PieceColors colortomove)
        {
            // Kept in fields because the evaluator delegate receives only the Match; they hold the
            // last call's values on this instance.
            _style = tipo;
            _colortomove = colortomove;
            return Regex.Replace(e, @"(?<start>(?!\n)\s(?<wb>w|b)?([1-9]?[1-9]?(\.)*))(?<piece>[KQRSBP])?(?<end>[a-h][1-8](-|\*)?)", AdvancedMatchEvaluator);
        }

        /// <summary>
        /// Restitusce la notazione per il colore scelto
        /// </summary>
        /// <param name="colore">colore per cui richiedere la notazione</param>
        /// <returns>la lettera corrispondente al colore</returns>
        public string GetColorShortDescription(PieceColors colore)
        {
            switch (colore)
            {
                case PieceColors.None:
                    return "";
                case PieceColors.White:
                    return "w";
                case PieceColors.Black:
                    return "b";
                case PieceColors.Both:
                    return "*";
                case PieceColors.Invisible:
                    return "%";
                default:
                    return "";
            }
        }

        #region metodi privati

        /// <summary>
        /// Mathc evaluator che è necessario per delegarci la traduzione
        /// </summary>
        /// <param name="match">regex match object</param>
        /// <returns></returns>
        private string SimpleMatchEvaluator(Match match)
        {
            var piece = match.Groups["piece"].Value;
            // Every piece is looked up as white, so with a custom notation the black letters never
            // appear in this output.
            return match.Groups["start"].Value + this.GetCurrentNotationFromPopeyeNotation(piece, PieceColors.White) + match.Groups["end"].Value; ;
        }

        /// <summary>
        /// Match evaluator avanzato che è necessario per delegarci la traduzione
        /// </summary>
        /// <param name="match">regex match object</param>
        /// <returns></returns>
        private string AdvancedMatchEvaluator (Match match)
        {
            var piece = match.Groups["piece"].Value;
            PieceColors pc = PieceColors.White;
            // Unnamed groups are numbered before named ones, so Groups[1] is the move number with
            // its dots and Groups[2] is "." when at least one dot followed it. Adding an unnamed
            // group earlier in the pattern shifts both. A prefix ending in a dot, other than
            // exactly "1...", belongs to the side to move; anything else, including a move with no
            // number, belongs to the other side. With White to move, " 1.Qh5" is white, while "
            // 1...Qh5" and " Kd2" are black.
            if (match.Groups[2].Value == "." && match.Groups[1].Value != "1...")
            {
                pc = _colortomove;
            }
            else
            {
                pc = _colortomove == PieceColors.White ? PieceColors.Black : PieceColors.White;
            }
            if (_style == SolutionStyle.Compact)
            {
                // In compact style the square and its suffix are kept only when a w or b marker
                // was matched. Otherwise only the prefix and piece letter remain, so with the
                // default notation and White to move " 1.Sf3" becomes " 1.C".
                return match.Groups["start"].Value + this.GetCurrentNotationFromPopeyeNotation(piece, pc) +
                (match.Groups["wb"].Value.Trim() == "" ? "" : match.Groups["end"].Value);
            }
            else
            {
                return match.Groups["start"].Value + this.GetCurrentNotationFromPopeyeNotation(piece, pc) + match.Groups["end"].Value;
            }
        }
        #endregion
    }
}
