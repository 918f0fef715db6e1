namespace ScacchiPainter.Core
{
    /// <summary>
    /// The possibile colors for any cell of the board
    /// </summary>
    public enum CellColors
    {
        /// <summary>
        /// White color cell
        /// </summary>
        White,
        /// <summary>
        /// Black color cell
        /// </summary>
        Black
    }
}
