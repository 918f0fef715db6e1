using System;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// The color of any given piece
    /// </summary>
    public enum PieceColors
    {
        /// <summary>
        /// no color: the cell is empty!
        /// </summary>
        None,
        /// <summary>
        /// White piece color
        /// </summary>
        White,
        /// <summary>
        /// Black piece color
        /// </summary>
        Black,
        /// <summary>
        /// Both White/Black piece(usually used with Half Neutral)
        /// </summary>
        Both,       //half neutral
        /// <summary>
        /// Invisible color
        /// </summary>
        Invisible   //invisible
    };
}
