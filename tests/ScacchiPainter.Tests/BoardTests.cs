using System;
using System.Collections.Generic;
using System.Drawing;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class BoardTests
    {
        [Fact]
        public void CompleteBoardDrawsAPlacedPieceAndADecorator()
        {
            // i pezzi (002_ScacchiPainter/piecelooks) sono copiati accanto ai test
            Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(typeof(BoardTests).Assembly.Location);
            var position = new PositionInfo("8/8/8/8/4k3/8/8/8")
            {
                CellDecorators = new List<CellDecorator> { new CellDecorator { Type = DecoratorType.BackColor, Column = CellColumns.ColA, Traverse = CellRows.Row1, Value = "#ff0000" },
                    // ColorTranslator.ToHtml scrive i colori noti per nome, anche di 3 o 6 lettere
                    new CellDecorator { Type = DecoratorType.BackColor, Column = CellColumns.ColH, Traverse = CellRows.Row1, Value = "Yellow" } }
            };

            // bordo 1% di 400 = 4 px, case di 49 px: e4 al centro (224, 224), a1 in (28, 371), h1 in (371, 371)
            var board = (Bitmap)new Board(new Size(400, 400), "Standard", false).GetCompleteBoard(position);
            // A look name with no folder draws no pieces, so this board shows only the squares.
            var noLook = (Bitmap)new Board(new Size(400, 400), "missing", false).GetCompleteBoard(position);

            // The black king drawn on e4 makes the centre pixel dark.
            Assert.True(board.GetPixel(224, 224).GetBrightness() < 0.25f);
            // The decorator colour replaces the colour of a1.
            Assert.Equal(Color.Red.ToArgb(), board.GetPixel(28, 371).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), board.GetPixel(371, 371).ToArgb());
            // e4 is a light square, so without a piece its centre stays plain white.
            Assert.Equal(Color.White.ToArgb(), noLook.GetPixel(224, 224).ToArgb());
        }
    }
}
