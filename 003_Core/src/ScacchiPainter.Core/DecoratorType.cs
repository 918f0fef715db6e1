namespace ScacchiPainter.Core
{
    /// <summary>
    /// Decorators accepted by the object Cell
    /// </summary>
    public enum DecoratorType
    {
        /// <summary>
        /// The color of the background of the cell
        /// </summary>
        BackColor,
        /// <summary>
        /// The color of the piece(if any)  inside the cell
        /// </summary>
        ForeColor,
        /// <summary>
        /// The color of the border of the top left corner of the cell: Use NegativeValue(for Hiding the border) the to specify the size of the border 
        /// </summary>
        CornerTopLeft,
        /// <summary>
        /// The color of the border of the top right corner of the cell: Use NegativeValue(for Hiding the border) the to specify the size of the border 
        /// </summary>
        CornerTopRight,
        /// <summary>
        /// The color of the border of the bottom left corner of the cell: Use NegativeValue(for Hiding the border) the to specify the size of the border 
        /// </summary>
        CornerBottomLeft,
        /// <summary>
        /// The color of the border of the bottom right corner of the cell: Use NegativeValue(for Hiding the border) the to specify the size of the border 
        /// </summary>
        CornerBottomRight,
        /// <summary>
        /// Force the borders size (top left etc.)
        /// </summary>
        BorderSize,
        /// <summary>
        /// The style of the border: Continue/Dash/Dot
        /// </summary>
        BorderStyle,
        /// <summary>
        /// The color of the border of the cell
        /// </summary>
        BorderColor,
        /// <summary>
        /// Members without an explicit value are numbered from zero in declaration order, so Italic
        /// is 9 and Underline is 12. Inserting a member above any of them changes the number of
        /// every member after it, which matters wherever these values are stored or compared as
        /// integers.
        /// </summary>
        Italic,
        Oblique,
        Bold,
        Underline
    }
}
