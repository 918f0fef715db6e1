namespace ScacchiPainter.Core
{
    /// <summary>
    /// Rotation of the Piece
    /// </summary>
    public enum PieceRotation
    {
        /// <summary>
        /// No rotation
        /// </summary>
        NoRotation,
        /// <summary>
        /// 45 degrees clockwise
        /// </summary>
        Clockwise45,
        /// <summary>
        /// 90 degrees clockwise
        /// </summary>
        Clockwise90,
        /// <summary>
        /// 135 degrees clockwise
        /// </summary>
        Clockwise135,
        /// <summary>
        /// 180 degrees rotation
        /// </summary>
        UpsideDown,
        /// <summary>
        /// 135 degrees counterclockwise
        /// </summary>
        Counterclockwise135,
        /// <summary>
        /// 90 degree counterclockwise
        /// </summary>
        Counterclockwise90,
        /// <summary>
        /// 45 degrees counterclockwise
        /// </summary>
        Counterclockwise45
    }
}
