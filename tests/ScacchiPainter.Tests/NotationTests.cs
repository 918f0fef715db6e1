using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class NotationTests
    {
        [Fact]
        public void FenLoadsAndGivesBackTheSameNotation()
        {
            const string fen = "4k3/8/8/8/8/8/4P3/4K2R";
            var position = new PositionInfo(fen);
            Assert.Equal(fen, position.GetNotation(NotationTypes.AccademiaDelProblema));
        }
    }
}
