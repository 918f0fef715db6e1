/*
 * Round-trip tests for DatabasePositions. Each test builds PositionInfo objects, writes them with
 * SaveSP, SaveSPX or SaveProblemiste to a new temp file, and reads them back through the
 * DatabasePositions constructor that takes a path; the format appears to be picked from the file's
 * extension. Positions are compared through their notation string, and other data field by field.
 * Two tests write .sp2 XML by hand instead. They check that older files load, and that files
 * outside the schema or of an unknown version are rejected in two different ways.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Schema;
using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// A new GUID per call gives every test its own file, so tests running in parallel never
        /// share one; the files are left in the temp folder.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
        }

        /// <summary>
        /// All tests compare pieces through this one notation, so two positions count as equal when
        /// they print the same string.
        /// </summary>
        private static string Fen(PositionInfo position)
        {
            return position.GetNotation(NotationTypes.AccademiaDelProblema);
        }

        [Fact]
        public void SpKeepsPiecesAndDataOfThePositionPassed()
        {
            // The string uses the notation's "*" and ":1" forms; a round trip must keep them.
            const string fen = "4k3/1*Q6/8/8/8/8/4P3/4K2N:1";
            var position = new PositionInfo(fen) { Date = new DateTime(2024, 3, 15), Note = "1.Qe7#" };
            position.Composers.Add(new ProblemComposer("Mario Rossi", "Via Roma 1", "Milano", "02 123"));
            // The database holds a second, unrelated position, so the test can show that SaveSP
            // writes only the position passed to it.
            var db = new DatabasePositions { new PositionInfo("8/8/8/8/8/8/8/K7"), position };
            var file = TempFile(".sp");

            db.SaveSP(file, position);

            // Assert.Single proves the file holds one position even though the database had two.
            var back = Assert.Single(new DatabasePositions(file));
            // Checks that PositionInfo reproduces the input string before any file is involved, so
            // a failure on the next line points at the file format.
            Assert.Equal(fen, Fen(position));
            Assert.Equal(fen, Fen(back));
            var composer = back.Composers.Single();
            Assert.Equal(new[] { "Mario Rossi", "Via Roma 1", "Milano", "02 123" }, new[] { composer.NameAndSurname, composer.Address, composer.City, composer.Phone });
            Assert.Equal(position.Date, back.Date);
            // Source was never set on the original, and it comes back as an empty string, not
            // null.
            Assert.Equal("", back.Source);
            Assert.Equal("1.Qe7#", back.Note);

            // The second save overwrites the same file with a name that has a non-ASCII letter.
            position.Composers[0].NameAndSurname = "Niccolò Rossi";
            db.SaveSP(file, position);
            composer = new DatabasePositions(file).Single().Composers.Single();
            // In the .sp format that letter comes back as "?", while the ASCII address is
            // unchanged; the .sp2 test below keeps such letters.
            Assert.Equal(new[] { "Niccol? Rossi", "Via Roma 1" }, new[] { composer.NameAndSurname, composer.Address });
        }

        [Fact]
        public void Sp2KeepsPiecesAndData()
        {
            const string fen = "4k3/1*Q6/8/8/8/8/4P3/4K2N:1";
            // Sets nearly every field .sp2 can hold: prize, twin sequence, a help problem of 2.5
            // moves, a tag and one red cell decorator on e4.
            var position = new PositionInfo(fen)
            {
                Date = new DateTime(2024, 3, 15), Source = "Problemesis", Note = "1.Qe7# Łódź", PrizeRanking = 2, PrizeDescription = "Prize",
                TwinSequence = TwinSequenceTypes.Progressive, ProblemInfo = new ProblemTypeInfo(ProblemStipulationsType.Help, false, false, 2.5M, ProblemStipulationsObjective.Mate),
                Tags = new List<string> { "miniature" },
                CellDecorators = new List<CellDecorator> { new CellDecorator { Type = DecoratorType.BackColor, Column = CellColumns.ColE, Traverse = CellRows.Row4, Value = "#ff0000" } }
            };
            // The first piece is given a fairy code with one filled and one empty parameter; only
            // the filled one is checked after reload.
            position.Pieces[0].FairyType = "am";
            position.Pieces[0].FairyParms = new[] { "x", "" };
            position.Composers.Add(new ProblemComposer("Mario Rossi", "Via Roma 1", "Milano", "02 123"));
            position.Composers.Add(new ProblemComposer("Luigi Bianchi", "", "", ""));
            // The first twin uses the default mode and the second is Combined, so reading back
            // Mode on Twins[1] tells the two apart.
            position.Twins.Add(new Twin { Type = TwinTypes.MovePiece, Value1 = "e1", Value2 = "e2" });
            position.Twins.Add(new Twin { Type = TwinTypes.Rotation90, Mode = TwinModes.Combined });
            position.Conditions.Add("Circe");
            var file = TempFile(".sp2");

            // SaveSPX writes the whole database, here a single position.
            new DatabasePositions { position }.SaveSPX(file);

            var back = Assert.Single(new DatabasePositions(file));
            Assert.Equal(fen, Fen(back));
            Assert.Equal("am", back.Pieces[0].FairyType);
            Assert.Equal("x", back.Pieces[0].FairyParms[0]);
            Assert.Equal(ProblemStipulationsType.Help, back.ProblemInfo.StipulationType);
            Assert.Equal(2.5M, back.ProblemInfo.Moves);
            Assert.Equal(new[] { "Mario Rossi", "Luigi Bianchi" }, back.Composers.Select(c => c.NameAndSurname));
            Assert.Equal("Milano", back.Composers[0].City);
            // GetTwins gives comparable values, so the twin list is checked as a whole.
            Assert.Equal(position.GetTwins(), back.GetTwins());
            Assert.Equal(TwinModes.Combined, back.Twins[1].Mode);
            Assert.Equal(TwinSequenceTypes.Progressive, back.TwinSequence);
            Assert.Equal(new[] { "Circe" }, back.Conditions);
            Assert.Equal(new[] { "miniature" }, back.Tags);
            var decorator = back.CellDecorators.Single();
            Assert.Equal(new object[] { DecoratorType.BackColor, CellColumns.ColE, CellRows.Row4, "#ff0000" }, new object[] { decorator.Type, decorator.Column, decorator.Traverse, decorator.Value });
            // PrizeRanking 2 and PrizeDescription "Prize" combine into "2° Prize".
            Assert.Equal("2° Prize", back.GetCompletePrizeDescription());
            // Unlike .sp, .sp2 keeps the Polish letters in the note.
            Assert.Equal(new[] { "Problemesis", "1.Qe7# Łódź" }, new[] { back.Source, back.Note });
            Assert.Equal(position.Date, back.Date);
        }

        [Fact]
        public void Sp2OfAnOlderVersionLoads()
        {
            var file = TempFile(".sp2");
            // The hand-written file uses older names (ProblemType, PriceRank, PriceDescription,
            // Authors/Author), and the loader must map them onto the current fields.
            File.WriteAllText(file, @"<ScacchiPainterDatabase version=""0.1.0.1"" name=""old"">
  <SP_Item ProblemType=""Self"" Moves=""3"" PriceRank=""1"" PriceDescription=""Prize"">
    <Twins />
    <Pieces><Piece Type=""King"" Color=""White"" Column=""ColE"" Traverse=""Row1"" /></Pieces>
    <Authors><Author><NameAndSurname>Mario Rossi</NameAndSurname></Author></Authors>
    <Solution>MS5RZTcjIOg=</Solution>
  </SP_Item>
</ScacchiPainterDatabase>");

            // The single King on ColE/Row1 must become the notation 8/8/8/8/8/8/8/4K3.
            var back = Assert.Single(new DatabasePositions(file));
            Assert.Equal("8/8/8/8/8/8/8/4K3", Fen(back));
            Assert.Equal(ProblemStipulationsType.Self, back.ProblemInfo.StipulationType);
            // The old PriceRank 1 and PriceDescription "Prize" give "1° Prize", just as the
            // current fields do.
            Assert.Equal("1° Prize", back.GetCompletePrizeDescription());
            Assert.Equal("Mario Rossi", back.Composers.Single().NameAndSurname);
            // The note can only come from the encoded Solution element, since that is the one
            // other element carrying text.
            Assert.Equal("1.Qe7# è", back.Note);

            // Removing the version attribute checks that a file without one is still read the same
            // way.
            File.WriteAllText(file, File.ReadAllText(file).Replace(@"version=""0.1.0.1"" ", ""));
            Assert.Equal("1.Qe7# è", Assert.Single(new DatabasePositions(file)).Note);
        }

        [Fact]
        public void Sp2OutsideTheSchemaOrOfAnUnknownVersionIsNotLoaded()
        {
            var noPieces = TempFile(".sp2");
            // This item has no Pieces element.
            File.WriteAllText(noPieces, @"<ScacchiPainterDatabase version=""0.1.0.3""><SP_Item><Twins /><Authors /><Solution /></SP_Item></ScacchiPainterDatabase>");
            var newer = TempFile(".sp2");
            // This item is complete, but its version is newer than any the loader knows.
            File.WriteAllText(newer, @"<ScacchiPainterDatabase version=""0.2.0.0""><SP_Item><Pieces /><Twins /><Authors /><Solution /></SP_Item></ScacchiPainterDatabase>");

            // A file that breaks the schema throws XmlSchemaValidationException to the caller.
            Assert.Throws<XmlSchemaValidationException>(() => new DatabasePositions(noPieces));
            // An unknown version throws nothing and gives an empty database instead.
            Assert.Empty(new DatabasePositions(newer));
        }

        [Fact]
        public void PbmKeepsPiecesAndData()
        {
            // The first position has no "*" or ":1" suffix, and the .pbm format is only checked
            // through the notation string.
            var first = new PositionInfo("4k3/8/8/8/8/8/4P3/4K2N")
            {
                Source = "Problemesis", Note = "1.Qe7#", PrizeRanking = 2, PrizeDescription = "Prize", TwinSequence = TwinSequenceTypes.Progressive,
                ProblemInfo = new ProblemTypeInfo(ProblemStipulationsType.Help, false, false, 2.5M, ProblemStipulationsObjective.Mate)
            };
            // The two composers let the test check that order, address and city survive; the phone
            // is left empty.
            first.Composers.Add(new ProblemComposer("Mario Rossi", "Via Roma 1", "Milano", ""));
            first.Composers.Add(new ProblemComposer("Luigi Bianchi", "", "", ""));
            first.Twins.Add(new Twin { Type = TwinTypes.MovePiece, Value1 = "e1", Value2 = "e2" });
            // AddPiece uses Value3 for the piece letter, and the twin list is compared whole at
            // the end.
            first.Twins.Add(new Twin { Type = TwinTypes.AddPiece, Value1 = "d4", Value3 = "q" });
            first.Twins.Add(new Twin { Type = TwinTypes.Rotation90 });
            // The last three positions cover stipulation flags: serie direct mate in 3, help
            // maximummer stalemate and serie direct stalemate in 4.
            var second = new PositionInfo("8/8/8/8/8/8/8/K6k") { ProblemInfo = new ProblemTypeInfo(ProblemStipulationsType.Direct, false, true, 3, ProblemStipulationsObjective.Mate) };
            var stallMax = new PositionInfo("8/8/8/8/8/8/8/K6k") { ProblemInfo = new ProblemTypeInfo(ProblemStipulationsType.Help, true, false, 2, ProblemStipulationsObjective.Stalemate) };
            var stallSerie = new PositionInfo("8/8/8/8/8/8/8/K6k") { ProblemInfo = new ProblemTypeInfo(ProblemStipulationsType.Direct, false, true, 4, ProblemStipulationsObjective.Stalemate) };
            var file = TempFile(".pbm");

            new DatabasePositions { first, second, stallMax, stallSerie }.SaveProblemiste(file);

            var back = new DatabasePositions(file);
            // Count 4 shows that SaveProblemiste writes every position, unlike SaveSP.
            Assert.Equal(4, back.Count);
            Assert.Equal(Fen(first), Fen(back[0]));
            Assert.Equal(ProblemStipulationsType.Help, back[0].ProblemInfo.StipulationType);
            Assert.Equal(2.5M, back[0].ProblemInfo.Moves);
            Assert.Equal(new[] { "Mario Rossi", "Luigi Bianchi" }, back[0].Composers.Select(c => c.NameAndSurname));
            Assert.Equal(new[] { "Via Roma 1", "Milano" }, new[] { back[0].Composers[0].Address, back[0].Composers[0].City });
            Assert.Equal(new[] { "Problemesis", "1.Qe7#" }, new[] { back[0].Source, back[0].Note });
            Assert.Equal("2° Prize", back[0].GetCompletePrizeDescription());
            Assert.Equal(first.GetTwins(), back[0].GetTwins());
            Assert.Equal(TwinSequenceTypes.Progressive, back[0].TwinSequence);
            Assert.Equal(Fen(second), Fen(back[1]));
            Assert.Equal(new object[] { ProblemStipulationsType.Direct, true, 3M, ProblemStipulationsObjective.Mate },
                new object[] { back[1].ProblemInfo.StipulationType, back[1].ProblemInfo.IsSerie, back[1].ProblemInfo.Moves, back[1].ProblemInfo.StipulationObjective });
            // Projects each ProblemTypeInfo into an array of its five fields, so Assert.Equal
            // compares values element by element rather than object identity.
            Func<ProblemTypeInfo, object[]> tipo = i => new object[] { i.StipulationType, i.IsMaximum, i.IsSerie, i.Moves, i.StipulationObjective };
            Assert.Equal(tipo(stallMax.ProblemInfo), tipo(back[2].ProblemInfo));
            Assert.Equal(tipo(stallSerie.ProblemInfo), tipo(back[3].ProblemInfo));
        }
    }
}
