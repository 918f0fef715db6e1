using System;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// Describes the Fairy Attribute of any Piece
    /// </summary>
    public enum PieceAttributes
    {
        /// <summary>
        /// Normal Piece
        /// </summary>
        None,
        /// <summary>
        /// The Piece changes is type once madee a move: P = Moves like a Pawn; Q = Moves like a Queen
        /// </summary>
        Chameleon,
        /// <summary>
        /// The Piece changes the Castling shape: ~ = The chess rook changes the castling color; z = The chess piece changes the castling color
        /// </summary>
        Jigger,
        /// <summary>
        /// The piece destroys other pieces when captures: one or two capital letter (X2) = The letter indicating this type of piece is followed by a number 
        ///   which is the number of pieces to be destroyed when the piece makes the move; x = a Kamikaze piece, an unspecified number of 
        ///   neutral pawns destroyed, always one greater than pieces captured
        /// </summary>
        Kamikaze,
        /// <summary>
        /// A piece of this type paralyses another piece by checking it: + = A Paralysing piece is indicated by a plus sign or the symbol †. In a Super Paralysing 
        ///   chess the letter representing this type of piece is followed by the symbol §; ++ = Doubly Paralysing, § = SuperParalysing piece
        /// </summary>
        Paralysing,
        /// <summary>
        /// However many Royals there are only the first one to move can move. P = Resembles the King; Q = Resembles the Queen
        /// </summary>
        Royal,
        /// <summary>
        /// A Volage piece is changeable: V = A Volage piece is indicated by a 'V' following its symbol. Each Volage can only change once; W = A Geldine piece, is capable of 
        ///   changing its PIECE_TYPE once made during a move. It changes the piece for all subsequent moves
        /// </summary>
        Volage,
        /// <summary>
        /// The piece has a variation 1/2: H = It will only capture a neutral piece/not capture a neutral piece; O = The pawns that do not use the square reached by 
        ///   the pawn of its own color in its last move and are blocked by pieces (other than royal pieces) in both their first and second step
        /// </summary>
        Functionary,
        /// <summary>
        /// The piece is affected by white and black: E = The piece shifts one square for white and two squares for black; N = The pieces moves like a white/black piece for white/black player
        /// </summary>
        HalfNeutral,
        /// <summary>
        /// The piece changes color when crosing another piece
        /// </summary>
        HurdleColourChanging,
        /// <summary>
        /// The piece is capable of chaning its shape: M = It will be able to change between a king and a Grasshopper
        /// </summary>
        Protean,
        /// <summary>
        /// The piece can paralyse enemy pieces and generally do funny things with rules concerning paralysis. However the functions of these pieces is exactly the same as make other fairy 
        ///   pieces so they have been left in the main section and are not considered exotic. The symbol for the magic pieces is different depending on the faries chosen: Alice = Type1/Type2/Type3, 
        ///   Eiffel = r/~/?
        /// </summary>
        Magic,
        /// <summary>
        /// The piece cannot be captured
        /// </summary>
        Uncapturable
    }
}
