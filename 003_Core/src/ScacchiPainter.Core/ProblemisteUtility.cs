/*
 * Converts single-byte Problemiste codes into twin types, pieces, colours, squares and stipulation
 * details, and converts them back. The twin-type, piece, colour and square decoders all read the
 * same byte range starting at Blank, and several mappings reuse the same named constants.
 * GetByteFromProblemType and GetByteByValue are the encoding counterparts, so a decoder and its
 * encoder must change together to keep a byte round trip stable.
 */
using System;

namespace ScacchiPainter.Core
{
    public static class ProblemisteUtility
    {
        /// <summary>
        /// Piece codes run upward from Blank. GetTwinPieceColorByByte treats every code up to ReB
        /// as White and every code above it as Black.
        /// </summary>
        private const byte Blank = 32;
        private const byte TorreB = 33;
        private const byte ReginaB = 34;
        private const byte AlfiereB = 35;
        private const byte CavalloB = 36;
        private const byte PedoneB = 37;
        private const byte ReB = 38;
        private const byte ReN = 42;
        private const byte PedoneN = 43;
        private const byte CavalloN = 44;
        private const byte AlfiereN = 45;
        private const byte ReginaN = 46;
        private const byte TorreN = 47;

        /// <summary>
        /// Blank and any byte without a case both return Diagram, so an unknown code looks the same
        /// as a plain diagram.
        /// </summary>
        public static TwinTypes GetTwinTypeByByte(byte bytetype)
        {
            switch (bytetype)
            {
                case Blank:
                    return TwinTypes.Diagram;

                case TorreB:
                    return TwinTypes.MovePiece;

                case ReginaB:
                    return TwinTypes.RemovePiece;

                case AlfiereB:
                    return TwinTypes.AddPiece;

                case CavalloB:
                    return TwinTypes.Substitute;

                case PedoneB:
                    return TwinTypes.SwapPieces;

                case ReB:
                    return TwinTypes.Rotation90;

                case 39:
                    return TwinTypes.Rotation180;

                case 40:
                    return TwinTypes.Rotation270;

                case 41:
                    return TwinTypes.TraslateNormal;

                case ReN:
                    return TwinTypes.TraslateToroidal;

                case PedoneN:
                    return TwinTypes.MirrorVertical;

                case CavalloN:
                    return TwinTypes.MirrorHorizontal;

                case AlfiereN:
                    return TwinTypes.ChangeProblemType;

                case ReginaN:
                    return TwinTypes.AfterKey;

                case TorreN:
                    return TwinTypes.SwapColors;

                case 57:
                    return TwinTypes.Duplex;

                default:
                    return TwinTypes.Diagram;
            }
        }
        /// <summary>
        /// Blanks the Value fields a twin type does not use. Types with no operands clear all
        /// three, the two-operand types clear Value3, AddPiece keeps Value1 and Value3, and
        /// RemovePiece keeps only Value1. Substitute and any type not listed are left untouched.
        /// </summary>
        public static void CleanValues(ref Twin twin)
        {
            if (twin.Type == TwinTypes.Diagram || twin.Type == TwinTypes.Rotation90 || twin.Type == TwinTypes.Rotation180 || twin.Type == TwinTypes.Rotation270
                || twin.Type == TwinTypes.MirrorHorizontal || twin.Type == TwinTypes.MirrorVertical || twin.Type == TwinTypes.Duplex || twin.Type == TwinTypes.AfterKey
                || twin.Type == TwinTypes.SwapColors)
            {
                twin.Value1 = "";
                twin.Value2 = "";
                twin.Value3 = "";
            }
            if (twin.Type == TwinTypes.MovePiece || twin.Type == TwinTypes.SwapPieces || twin.Type == TwinTypes.TraslateNormal || twin.Type == TwinTypes.TraslateToroidal || twin.Type == TwinTypes.ChangeProblemType)
            {
                twin.Value3 = "";
            }

            if (twin.Type == TwinTypes.AddPiece) 
            {
                twin.Value2 = "";
            }
            if (twin.Type == TwinTypes.RemovePiece)
            {
                twin.Value2 = "";
                twin.Value3 = "";
            }
        }

        /// <summary>
        /// Both colour variants of a piece map to the same type. Any byte without a case, Blank
        /// included, gives None.
        /// </summary>
        internal static PieceTypes GetTwinPieceByByte(byte p)
        {
            switch (p)
            { 
                case TorreB:
                case TorreN:
                    return PieceTypes.Rock;
                case ReginaB:
                case ReginaN:
                    return PieceTypes.Queen;
                case AlfiereB:
                case AlfiereN:
                    return PieceTypes.Bishop;
                case CavalloB:
                case CavalloN:
                    return PieceTypes.Horse;
                case PedoneB:
                case PedoneN:
                    return PieceTypes.Pawn;
                case ReB:
                case ReN:
                    return PieceTypes.King;
                default: 
                    return PieceTypes.None;
            }
        }

        internal static string GetTwinCell2ByByte(byte p)
        {
            return GetTwinCell1ByByte(p);
        }

        /// <summary>
        /// Decodes a square from p - 32: the quotient picks the rank counting from the top and the
        /// remainder picks the file. For example, 32 gives "a8", 41 gives 9 = 1·8 + 1 and so "b7",
        /// and 95 gives "h1". Only bytes 32 to 95 index inside both arrays; any other byte throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string GetTwinCell1ByByte(byte p)
        { 
            int resto = 0;
            int quoziente = 0;
            quoziente = Math.DivRem(p-32, 8, out resto);
            char[] numbers = "87654321".ToCharArray();
            char[] letters = "abcdefgh".ToCharArray();
            return letters[resto].ToString() + numbers[quoziente].ToString();
        }


        /// <summary>
        /// Blank and every byte below it also count as White.
        /// </summary>
        internal static PieceColors GetTwinPieceColorByByte(byte pezzo)
        {
            if (pezzo <= ReB)
                return PieceColors.White;
            else return PieceColors.Black;
        }

        /// <summary>
        /// Peels flags off from the largest value down: 64 marks a half move, 48 a series, 32 a
        /// maximum, and 16 or 8 a stalemate. The remaining 0–3 picks Direct, Help, Self or Reflex;
        /// any other remainder keeps the default Direct. Example: 73 drops to 9 with the half-move
        /// mark, then 8 sets Stalemate and leaves 1 for Help; with NumeroMosse 2 the result is 2.5
        /// moves.
        /// </summary>
        internal static ProblemTypeInfo GetProblemTypeFromBytes(byte TipoProblema, byte NumeroMosse)
        {
            ProblemTypeInfo info = new ProblemTypeInfo();
            if (TipoProblema >= 64)
            {
                TipoProblema -= 64;
                // Here 0.5 only records the flag; the real count is set from NumeroMosse at the
                // end.
                info.Moves = 0.5M;
            }
            if (TipoProblema >= 48)
            {
                TipoProblema -= 48;
                info.IsSerie = true;
            }
            if (TipoProblema >= 32)
            {
                TipoProblema -= 32;
                info.IsMaximum = true;
            }
            if (TipoProblema >= 16)
            {
                TipoProblema -= 16;
                info.StipulationObjective = ProblemStipulationsObjective.Stalemate;
            }
            else info.StipulationObjective = ProblemStipulationsObjective.Mate;

            if (TipoProblema >= 8)
            {
                TipoProblema -= 8;
                info.StipulationObjective = ProblemStipulationsObjective.Stalemate;
            }
            if (TipoProblema == 0)
            {
                info.StipulationType = ProblemStipulationsType.Direct;
            }
            if (TipoProblema == 1)
            {
                info.StipulationType = ProblemStipulationsType.Help;
            }
            if (TipoProblema == 2)
            {
                info.StipulationType = ProblemStipulationsType.Self;
            }
            if (TipoProblema == 3)
            {
                info.StipulationType = ProblemStipulationsType.Reflex;
            }

            // Moves can equal 0.5 here only if the half-move flag was seen, because the
            // constructor default is 2.
            info.Moves = NumeroMosse + (info.Moves == 0.5M ? 0.5M : 0M);
            return info;
        }

        // inverso di GetProblemTypeFromBytes
        internal static byte GetByteFromProblemType(ProblemTypeInfo info)
        {
            // Adds up the same values GetProblemTypeFromBytes subtracts, e.g. Help (1) + Stalemate
            // (8) + fractional moves (64) = 73. The move count itself is not part of this byte.
            int tipo = info.StipulationType == ProblemStipulationsType.Help ? 1 : info.StipulationType == ProblemStipulationsType.Self ? 2 : info.StipulationType == ProblemStipulationsType.Reflex ? 3 : 0;
            if (info.StipulationObjective == ProblemStipulationsObjective.Stalemate) tipo += 8;     // 16 si confonderebbe con serie (48 = 32 + 16) e mezza mossa (64 = 48 + 16)
            if (info.IsMaximum) tipo += 32;
            if (info.IsSerie) tipo += 48;
            if (Math.Truncate(info.Moves) != info.Moves) tipo += 64;
            return (byte)tipo;
        }

        // inverso delle funzioni GetTwin...ByByte: il primo byte fino a 'ultimo' che dà il valore, altrimenti Blank
        internal static byte GetByteByValue(string valore, byte ultimo, Func<byte, string> decodifica)
        {
            // Tries each byte from Blank up to ultimo in turn. For example, "b7" with
            // GetTwinCell1ByByte and ultimo 95 returns 41. A value the decoder never produces also
            // returns Blank.
            for (byte b = Blank; b <= ultimo; b++)
            {
                if (decodifica(b) == valore) return b;
            }
            return Blank;
        }
    }
}
