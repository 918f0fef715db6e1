/*
 * Describes a problem's stipulation: its type, objective, move count, and maximum and series
 * flags. Each instance also owns a fixed catalogue of stipulation types, used to translate between
 * types, list positions, numeric IDs and short codes. Both constructors build that catalogue
 * through LoadDetailedList, and every lookup, FirstMoveColor and the short description depend on
 * it. The short description joins the catalogue code with a suffix taken from the instance's
 * current objective.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScacchiPainter.Core
{
    public class ProblemTypeInfo
    {
        /// <summary>
        /// One catalogue entry: a numeric ID, long and short names, a stipulation type, and the
        /// colour that moves first when the move count is whole.
        /// </summary>
        public class DetailedProblemType
        {
            private int _id;

            public int ID
            {
                get { return _id; }
                set { _id = value; }
            }
            private string _description = "";

            public string Description
            {
                get { return _description; }
                set { _description = value; }
            }
            private string _shortdesc = "";

            public string ShortDesc
            {
                get { return _shortdesc; }
                set { _shortdesc = value; }
            }
            private ProblemStipulationsType _type = ProblemStipulationsType.Direct;

            public ProblemStipulationsType Type
            {
                get { return _type; }
                set { _type = value; }
            }
            private PieceColors _defaultcolorstarter = PieceColors.White;

            public PieceColors DefaultColorStarter
            {
                get { return _defaultcolorstarter; }
                set { _defaultcolorstarter = value; }
            }

            public DetailedProblemType(int id, string descrizione, string shortdesc, PieceColors defaultcolorstarter, ProblemStipulationsType type)
            {
                _id = id;
                _description = descrizione;
                _shortdesc = shortdesc;
                _defaultcolorstarter = defaultcolorstarter;
                _type = type;
            }
            /// <summary>
            /// Display form for lists, e.g. "H  (Help)" for the Help entry.
            /// </summary>
            public override string ToString()
            {
                return _shortdesc + "  (" + _description + ")";
            }
        }

        private ProblemStipulationsType _stipulationtype = ProblemStipulationsType.Direct;
        private bool _ismaximum;
        private bool _isserie;
        /// <summary>
        /// Stored as a decimal so half-move stipulations such as 2.5 fit. The fractional part
        /// drives FirstMoveColor.
        /// </summary>
        private decimal _moves = 2M;
        private ProblemStipulationsObjective _StipulationObjective = ProblemStipulationsObjective.Mate;
        private List<DetailedProblemType> _mylist;
        private string _othertypedesc = "";

        /// <summary>
        /// Entries are added with IDs equal to their positions, so GetProblemTypeById and
        /// GetProblemTypeByIndex agree. Help and HelpSelf are the only entries where Black starts.
        /// </summary>
        private void LoadDetailedList()
        {
            _mylist = new List<DetailedProblemType>();
            _mylist.Add(new DetailedProblemType(0, "Other", "?", PieceColors.White, ProblemStipulationsType.Other));
            _mylist.Add(new DetailedProblemType(1, "Direct", "", PieceColors.White, ProblemStipulationsType.Direct));
            _mylist.Add(new DetailedProblemType(2, "Help", "H", PieceColors.Black, ProblemStipulationsType.Help));
            _mylist.Add(new DetailedProblemType(3, "Self", "S", PieceColors.White, ProblemStipulationsType.Self));
            _mylist.Add(new DetailedProblemType(4, "Proof Game", "PG", PieceColors.White, ProblemStipulationsType.ProofGame));
            _mylist.Add(new DetailedProblemType(5, "Short Proof Game", "SPG", PieceColors.White, ProblemStipulationsType.ShortProofGame));
            _mylist.Add(new DetailedProblemType(6, "Study", "E", PieceColors.White, ProblemStipulationsType.Study));
            _mylist.Add(new DetailedProblemType(7, "Retro", "RET", PieceColors.White, ProblemStipulationsType.RetroAnalisys));
            _mylist.Add(new DetailedProblemType(8, "Reflex", "R", PieceColors.White, ProblemStipulationsType.Reflex));
            _mylist.Add(new DetailedProblemType(9, "Help Self", "HS", PieceColors.Black, ProblemStipulationsType.HelpSelf));


        }
        public ProblemStipulationsType StipulationType
        {
            get { return _stipulationtype; }
            set { _stipulationtype = value; }
        }
        public bool IsMaximum
        {
            get { return _ismaximum; }
            set { _ismaximum = value; }
        }
        public bool IsSerie
        {
            get { return _isserie; }
            set { _isserie = value; }
        }
        public decimal Moves
        {
            get { return _moves; }
            set { _moves = value; }
        }
        public ProblemStipulationsObjective StipulationObjective
        {
            get { return _StipulationObjective; }
            set { _StipulationObjective = value; }
        }
        /// <summary>
        /// Free text is kept only for the Other type. For any other type the getter returns the
        /// computed code, e.g. Self with Stalemate gives "S=", and the stored text is ignored.
        /// </summary>
        public string OtherTypeDesc
        {
            get {
                if (_stipulationtype == ProblemStipulationsType.Other)
                    return _othertypedesc;
                else
                    return GetShortDesc();
            }
            set { _othertypedesc = value; }
        }
        /// <summary>
        /// Takes the first catalogue entry with the current type. A whole move count keeps that
        /// entry's starting colour and a fractional count flips it, e.g. Help with 2.5 moves gives
        /// White and Direct with 1.5 gives Black. A type missing from the catalogue yields White.
        /// </summary>
        public PieceColors FirstMoveColor
        {
            get {
                DetailedProblemType type = _mylist.Where(d => d.Type == _stipulationtype).FirstOrDefault();
                if (type != null)
                {
                    if (Math.Truncate(_moves) == _moves)
                        return type.DefaultColorStarter;
                    else
                    {
                        if (type.DefaultColorStarter == PieceColors.Black)
                            return PieceColors.White;
                        else return PieceColors.Black;
                    }
                }
                else return PieceColors.White;
                
            }
        }

        public ProblemTypeInfo()
        {
            LoadDetailedList();
        }
        public ProblemTypeInfo(ProblemStipulationsType type, bool ismaximum, bool isserie, decimal moves, ProblemStipulationsObjective Stipulation)
        {
            _stipulationtype = type;
            _ismaximum = ismaximum;
            _isserie = isserie;
            _moves = moves;
            _StipulationObjective = Stipulation;
            LoadDetailedList();
        }

        public List<DetailedProblemType> GetListOfTypes()
        {
            return _mylist;
        }
        public int GetIndex()
        {
            return GetIndex(_stipulationtype);
        }
        /// <summary>
        /// Returns the position of the first entry with this type. When none matches it returns 1,
        /// which in the loaded catalogue is the Direct entry.
        /// </summary>
        public int GetIndex(ProblemStipulationsType type)
        {
            int res = 0;
            foreach (DetailedProblemType d in _mylist.ToArray())
            {
                if (d.Type == type)
                {
                    return res;
                }
                res++;
            }
            return 1;
        }
        /// <summary>
        /// p must be a catalogue position from 0 to 9; any other value makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ProblemStipulationsType GetProblemTypeByIndex(int p)
        {
            return _mylist[p].Type;
        }
        /// <summary>
        /// An unknown ID falls back to Direct, just as GetProblemTypeByShortDesc does for an
        /// unknown code.
        /// </summary>
        public ProblemStipulationsType GetProblemTypeById(int id)
        {
            foreach (DetailedProblemType d in _mylist.ToArray())
            {
                if (d.ID == id)
                {
                    return d.Type;
                }
            }
            return ProblemStipulationsType.Direct;
        }
        /// <summary>
        /// The match is exact and case-sensitive. Direct's code is the empty string, so "" also
        /// returns Direct.
        /// </summary>
        public ProblemStipulationsType GetProblemTypeByShortDesc(string shortdesc)
        {
            foreach (DetailedProblemType d in _mylist.ToArray())
            {
                if (d.ShortDesc == shortdesc)
                {
                    return d.Type;
                }
            }
            return ProblemStipulationsType.Direct;
        }

        /// <summary>
        /// The suffix always comes from this instance's objective, not from the type argument. Help
        /// with Mate gives "H#", Direct with Stalemate gives "=", and any other objective adds
        /// nothing. A type missing from the catalogue contributes an empty code.
        /// </summary>
        public string GetShortDesc(ProblemStipulationsType type)
        {
            string descrizione = "";
            foreach (DetailedProblemType d in _mylist)
            {
                if (d.Type == type)
                {
                    descrizione = d.ShortDesc;
                    break;
                }
            }
            switch (_StipulationObjective)
            {
                case ProblemStipulationsObjective.Mate:
                    descrizione += "#";
                    break;
                case ProblemStipulationsObjective.Stalemate:
                    descrizione += "=";
                    break;
                default:
                    break;
            }
            return descrizione;
        }
        public string GetShortDesc()
        {
            return GetShortDesc(_stipulationtype);
        }
        
        
    }
}
