/*
 * Exercises the link to the Popeye solver and the Popeye text a position produces. The solving
 * test prepends a stubs folder to PATH, runs Solve on a pool thread under a time limit and
 * collects text from the DataReceived and Finished events. The notation test compares the whole
 * generated problem text, then checks half-move counts and rotated pieces.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ScacchiPainter.Core;
using Xunit;

namespace ScacchiPainter.Tests
{
    public class PopeyeTests
    {
        /// <summary>
        /// PopeyeInterface starts "wine <path> tmp" on Unix: puts stubs/popeye, with the stand-in wine, on PATH and returns it
        /// </summary>
        internal static string PutStandInsOnPath()
        {
            // Walks up from the test assembly's folder until it reaches the folder holding
            // ScacchiPainter.sln, so the path holds at any build output depth.
            var dir = new FileInfo(new Uri(typeof(PopeyeTests).Assembly.CodeBase).LocalPath).Directory; // Location may be a shadow copy
            while (!File.Exists(Path.Combine(dir.FullName, "ScacchiPainter.sln"))) dir = dir.Parent;
            var stubs = Path.Combine(dir.FullName, "stubs", "popeye");
            // Prepending means a PATH lookup of wine or popeye reaches the stubs before any
            // installed copy; the change lasts for the rest of the process.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            return stubs;
        }

        [Fact]
        public async Task SolveReportsWhatTheSolverPrintsThenFinishes()
        {
            var stubs = PutStandInsOnPath();
            var position = new PositionInfo("4k3/8/8/8/8/8/8/4K2R");
            position.ProblemInfo.Moves = 3;
            var popeye = new PopeyeInterface(Path.Combine(stubs, "popeye"), position.GetNotation(NotationTypes.Popeye));
            var output = new StringBuilder();
            string atFinish = null;
            PopeyeInterface.StopCause? cause = null;
            popeye.DataReceived += (s, text) => output.Append(text);
            // Output is copied when Finished fires, so the asserts below show the text had all
            // arrived before the finish event, not merely by the end of the test.
            popeye.Finished += (s, c) => { cause = c; atFinish = output.ToString(); };

            var run = Task.Run(() => popeye.Solve(false));
            // If Solve blocks, the 60 second delay wins WhenAny and the assert fails instead of
            // hanging the run.
            Assert.True(run == await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(60))), "Solve did not return");
            Assert.Equal(PopeyeInterface.StopCause.EngineHasFinished, cause);
            Assert.Contains("#3", atFinish);
            Assert.Contains("White: Ke1 Rh1", atFinish);
            Assert.Contains("solution finished.", atFinish);
        }

        [Fact]
        public void NotationWritesFairyAndCompoundPiecesConditionsAndTwins()
        {
            var position = new PositionInfo("4k3/8/8/3E4/8/8/8/Q3K3");
            position.Pieces.Find(p => p.Type == PieceTypes.Queen).FairyType = "g";
            position.Conditions.Add("Circe");
            position.Twins.Add(new Twin { Type = TwinTypes.MovePiece, Value1 = "e1", Value2 = "e2" });

            Assert.Equal("BeginProblem\r\nCondition Circe\r\nPieces\r\nWhite AMd5 ga1 Ke1 \r\nBlack Ke8 \r\n"
                + "Stipulation #2\r\nOption NoBoard Try Set Variation\r\nTwin Move e1 e2\r\nEndProblem\r\n",
                position.GetNotation(NotationTypes.Popeye));
            position.ProblemInfo.Moves = 2.5M;
            Assert.Contains("\r\nOption WhiteToPlay NoBoard Try Set Variation\r\n", position.GetNotation(NotationTypes.Popeye));
            // un pezzo ruotato senza tipo fairy ferma la soluzione (FairyPieceNotSet)
            Assert.True(position.CheckFairyPieces());
            position.Pieces.Find(p => p.Type == PieceTypes.King && p.Color == PieceColors.Black).Rotation = PieceRotation.UpsideDown;
            Assert.False(position.CheckFairyPieces());
        }
    }
}
