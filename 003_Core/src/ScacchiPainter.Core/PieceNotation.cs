/*
 * Stores a piece's name and colour with two notation strings as unchecked auto-properties, and the
 * strings stay null until set.
 */
namespace ScacchiPainter.Core
{
    public class PieceNotation
    {
        public PieceNotation()
        {
        }

        public string Name { get; set; }
        public string PopeyeNotation { get; set; }
        public string CurrentNotation { get; set; }

        public PieceColors Color { get; set; }
    }
}
