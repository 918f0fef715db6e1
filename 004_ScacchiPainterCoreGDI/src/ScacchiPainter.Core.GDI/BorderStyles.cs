/*
 * Frame styles for Board: none, one solid band, or two lines.
 */
namespace ScacchiPainter.Core.GDI
{
    public enum BorderStyles
    {
        None = 0,
        Single = 1,
        Double = 2,
        DoubleAsymmetric = 3,
    }
}
