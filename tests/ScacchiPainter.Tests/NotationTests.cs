/*
 * Checks that a position read from a FEN-like string writes the same string back, and that
 * notation built from a letter string maps a piece type to its configured letter.
 */
using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class NotationTests
    {
        [Theory]
        [InlineData("4k3/8/8/8/8/8/4P3/4K2R")]
        [InlineData("*Q3k3/8/8/8/8/8/4P3/4K2N:1")]
        public void FenLoadsAndGivesBackTheSameNotation(string fen)
        {
            var position = new PositionInfo(fen);
            Assert.Equal(fen, position.GetNotation(NotationTypes.AccademiaDelProblema));
        }

        [Fact]
        public void PieceTypeGivesTheConfiguredLetter()
        {
            Assert.Equal("T", new DefaultNotations("RDTACPrdtacp").GetCurrentNotationOfPiece(PieceTypes.Rock));
        }
    }
}
