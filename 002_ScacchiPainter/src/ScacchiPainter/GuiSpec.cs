/*
 * Declares the painter's two modes and its three cell operations.
 */
namespace ScacchiPainter.GuiSpec
{
    public enum PainterMode
    {
        Composing,
        Drawing
    }
    public enum GuiOperation
    {
        Move,
        Copy,
        Swap
    }
}
