namespace ScacchiPainter.Core
{
    /// <summary>
    /// The type of any given piece
    /// </summary>
    public enum PieceTypes
    {
        /// <summary>
        /// No Piece: the cell is empty!
        /// </summary>
        None,
        /// <summary>
        /// Typical Chess King
        /// </summary>
        King,
        /// <summary>
        /// Typical Chess Queen
        /// </summary>
        Queen,
        /// <summary>
        /// Typical Chess Rock/Tower
        /// </summary>
        Rock,
        /// <summary>
        /// Typical Chess Bishop
        /// </summary>
        Bishop,
        /// <summary>
        /// Typical Chess Horse
        /// </summary>
        Horse,
        /// <summary>
        /// Typical Chess Pawn
        /// </summary>
        Pawn,
        /// <summary>
        /// The 'Amazon' Piece for Popeye
        /// </summary>
        HorseQueen,
        /// <summary>
        /// The 'Empress' Piece for Popeye
        /// </summary>
        HorseTower,
        /// <summary>
        /// The 'Princess' Piece for Popeye
        /// </summary>
        HorseBishop
    }
}
