namespace ScacchiPainter.Core
{
    /// <summary>
    /// Types of possibile notation for any given Problem
    /// </summary>
    public enum NotationTypes
    {
        /// <summary>
        /// Problemiste Notation: has support for Fairy Pieces/Veillon Stipulation/Multicolor Stipulation. It has also Twin notation.
        /// </summary>
        Problemiste,
        /// <summary>
        /// Popeye Notation: has support for Fairy Pieces/Veillon Stipulation/Multicolor Stipulation.
        /// </summary>
        Popeye,
        /// <summary>
        /// 'Accademia del Problema Italiana' Notation: it is only the ASCII Board Rappresentation.
        /// </summary>
        AccademiaDelProblema
    }
}
