/*
 * Tests where the FairyPieces singleton gets its list. A PathOfDb pointing at a missing file
 * yields the built-in list. Once the file exists, its entries replace that list entirely. At the
 * end PathOfDb is reset to null and the list is reloaded, so later tests see the built-in list
 * again.
 */
using System;
using System.IO;
using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class FairyPiecesTests
    {
        [Fact]
        public void ListComesFromTheFileAtPathOfDbElseFromTheInternalOne()
        {
            var fairies = FairyPieces.Instance;
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            // The path names a file that does not exist yet, so LoadList falls back to the
            // internal list.
            fairies.PathOfDb = file;
            fairies.LoadList();
            Assert.Equal("amazon", fairies["am"].Descrizione);
            // A Piece built with a fairy code takes that code's description into its Title.
            Assert.Contains("amazon", new Piece(PieceTypes.Queen, PieceColors.White, CellColumns.ColA, CellRows.Row1, "am").Title);

            File.WriteAllText(file, @"<FairyPieces><FairyPiece Codice=""zz"" Descrizione=""zebra test"" ParmsNames=""X;Y"" /></FairyPieces>");
            fairies.LoadList();
            Assert.Equal("zebra test", fairies["zz"].Descrizione);
            // ParmsNames is split on ';', so "X;Y" gives two names.
            Assert.Equal(new[] { "X", "Y" }, fairies["zz"].ParmsNames);
            // The indexer returns null for a code the loaded list lacks, and the built-in codes
            // are gone once the file is used.
            Assert.Null(fairies["am"]);

            fairies.PathOfDb = null;
            fairies.LoadList();
        }
    }
}
