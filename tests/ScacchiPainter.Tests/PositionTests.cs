/*
 * Checks the board transforms and how deep PositionInfo.Clone copies, reading positions back as
 * FEN-like text.
 */
using System.Collections.Generic;
using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class PositionTests
    {
        /// <summary>
        /// Each case starts from one white rook on b1: Rotation90 sends it to a7, Rotation270 to
        /// h2, FlipH to b8, FlipV to g1, MoveUp to b2, MoveLeft to a1, MoveRight to c1; MoveDown
        /// pushes it off the first rank and leaves an empty board, and RevertColors keeps b1 but
        /// makes it black.
        /// </summary>
        [Theory]
        [InlineData(PositionInfo.ModifyTypes.Rotation90, "8/R7/8/8/8/8/8/8")]
        [InlineData(PositionInfo.ModifyTypes.Rotation270, "8/8/8/8/8/8/7R/8")]
        [InlineData(PositionInfo.ModifyTypes.FlipH, "1R6/8/8/8/8/8/8/8")]
        [InlineData(PositionInfo.ModifyTypes.FlipV, "8/8/8/8/8/8/8/6R1")]
        [InlineData(PositionInfo.ModifyTypes.MoveUp, "8/8/8/8/8/8/1R6/8")]
        [InlineData(PositionInfo.ModifyTypes.MoveLeft, "8/8/8/8/8/8/8/R7")]
        [InlineData(PositionInfo.ModifyTypes.MoveRight, "8/8/8/8/8/8/8/2R5")]
        [InlineData(PositionInfo.ModifyTypes.MoveDown, "8/8/8/8/8/8/8/8")]
        [InlineData(PositionInfo.ModifyTypes.RevertColors, "8/8/8/8/8/8/8/1r6")]
        public void ModifyBoardMovesTheRookOnB1(PositionInfo.ModifyTypes type, string expected)
        {
            var position = new PositionInfo("8/8/8/8/8/8/8/1R6");
            position.ModifyBoard(type);
            Assert.Equal(expected, position.GetNotation(NotationTypes.AccademiaDelProblema));
        }

        [Fact]
        public void EditsOnACloneLeaveTheOriginalAlone()
        {
            var original = new PositionInfo("4k3/8/8/8/8/8/8/4K3");
            original.Pieces[0].FairyType = "am";
            original.Pieces[0].FairyParms = new[] { "1", "" };
            original.Composers.Add(new ProblemComposer("Mario Rossi", "", "", ""));
            original.Twins.Add(new Twin { Type = TwinTypes.MovePiece, Value1 = "e1", Value2 = "e2" });
            original.CellDecorators = new List<CellDecorator> { new CellDecorator { Type = DecoratorType.BackColor, Value = "#ff0000" } };

            // Each nested object below is changed through the clone only, so the original keeping
            // its values shows Clone copies the FairyParms array, composers, twins and cell
            // decorators instead of sharing them.
            var clone = (PositionInfo)original.Clone();
            clone.Pieces[0].FairyParms[0] = "2";
            clone.Composers[0].NameAndSurname = "Luigi Bianchi";
            clone.Twins[0].Value2 = "e3";
            clone.CellDecorators[0].Value = "#00ff00";

            Assert.Equal("1", original.Pieces[0].FairyParms[0]);
            Assert.Equal("Mario Rossi", original.Composers[0].NameAndSurname);
            Assert.Equal("e2", original.Twins[0].Value2);
            Assert.Equal("#ff0000", original.CellDecorators[0].Value);
        }
    }
}
