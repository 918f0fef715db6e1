using ScacchiPainter.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// Classe che permette l'interfacciamento con Popeye
    /// </summary>
    public class PopeyeInterface
    {
        #region Event Delegates and Enums

        /// <summary>
        /// Types of messages that can be received from Popeye
        /// </summary>
        public enum DataReceivedTypes
        {
            /// <summary>
            /// Represents a row of the solution
            /// </summary>
            SolutionRow,
            /// <summary>
            /// Represents an info received from Popeye
            /// </summary>
            InfoRow
        }

        /// <summary>
        /// cause for the end of the solving. may be finished or user cancel
        /// </summary>
        public enum StopCause
        {
            /// <summary>
            /// Engine has finisched to solve the problem
            /// </summary>
            EngineHasFinished,
            /// <summary>
            /// User has pressed Cancel
            /// </summary>
            UserCancel
        };

        /// <summary>
        /// Delegate for receiving text from Popeye
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="text"></param>
        public delegate void TextReceivedEventHandler(object sender, string text);

        /// <summary>
        /// delegate for the end of the solving
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cause"></param>
        public delegate void SolveFinishedEventHandler(object sender, StopCause cause);
        #endregion

        #region Variabili private

        private string _path;

        private List<string> _options = new List<string>();

        private string _notation = "";

        private List<string> _parameters = new List<string>();

        Process engine;

        private bool _StopPending;

        #endregion

        #region Variabili e properties public

        /// <summary>
        /// Percorso per raggiungere Popeye
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }


        /// <summary>
        /// Evento scatenato all'arrivo di una linea di testo da Popeye
        /// </summary>
        public event TextReceivedEventHandler DataReceived;

        /// <summary>
        /// evento scatenato alla fine del processo di soluzione
        /// </summary>
        public event SolveFinishedEventHandler Finished;
        #endregion

        #region Costruttori

        /// <summary>
        /// costruttore completo
        /// </summary>
        /// <param name="path">percorso per raggiungere l'eseguibile popeye</param>
        /// <param name="notation">notazione del problema da risolvere</param>
        /// <param name="CommandLineArguments">eventuali parametri di interfacciamento, separati da spazio</param>
        public PopeyeInterface(string path, string notation, string CommandLineArguments = "")
        {
            _notation = notation;

            _path = path;

            _parameters = new List<string>();

            // The arguments are kept as one entry and not split on spaces. A blank string adds
            // nothing.
            if (CommandLineArguments.Trim().Length > 0)
            {
                _parameters.Add(CommandLineArguments);
            }
            // inserisco trattamento per runtime windows

            string RuntimePath = "";

            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.MacOSX:
                    RuntimePath = "wine";
                    // Under wine the Popeye executable becomes the first argument, ahead of any
                    // user arguments.
                    _parameters.Insert(0, _path);
                    break;
                case PlatformID.Unix:
                    RuntimePath = "wine";
                    _parameters.Insert(0, _path);
                    break;
                case PlatformID.Win32NT:
                    RuntimePath = _path;
                    break;
                case PlatformID.Win32S:
                    RuntimePath = _path;
                    break;
                case PlatformID.Win32Windows:
                    RuntimePath = _path;
                    break;
                case PlatformID.WinCE:
                    RuntimePath = _path;
                    break;
                case PlatformID.Xbox:
                    RuntimePath = _path;
                    break;
                default:
                    RuntimePath = _path;
                    break;
            }

            // From here on Path returns the program actually launched, which is "wine" on Unix and
            // macOS.
            _path = RuntimePath;


        }

        #endregion

        #region metodi public

        /// <summary>
        /// Avvia il processo di soluzione col motore
        /// </summary>
        public void Solve(bool Verbose)
        {

            engine = new Process();
            engine.StartInfo.CreateNoWindow = true;
            engine.StartInfo.FileName = _path;
            // The notation goes to a file named "tmp" in the current working directory and
            // overwrites it on every call. ASCII encoding turns any non-ASCII character into '?'.
            StreamWriter sw = new StreamWriter("tmp", false, Encoding.ASCII);
            if (DataReceived != null & Verbose == true)
            {
                DataReceived(this, _notation);
            }
            sw.Write(_notation);

            sw.Close();

            List<string> parametri = new List<string>(_parameters) { "tmp" };           // il parametro è per il file di input (una volta sola, anche se Solve è richiamato)

            string Argomenti = Utility.ListParamsToString(parametri);

            if (Verbose == true && DataReceived != null)
            {
                DataReceived(this, "Execute command: " + this._path + " " + Argomenti + "\r\n");
            }

            // Argument order is the Popeye path (only under wine), then the user arguments as a
            // single entry, then the input file.
            engine.StartInfo.Arguments = Argomenti;
            engine.StartInfo.UseShellExecute = false;
            engine.StartInfo.RedirectStandardOutput = true;

            engine.Start();
            _StopPending = false;
            StopCause Cause = StopCause.EngineHasFinished;
            // Solve runs on the caller's thread and returns only after the engine exits or Stop is
            // called from another thread.
            while (!_StopPending)
            {

                string riga = engine.StandardOutput.ReadLine();
                // After WaitForExit, HasExited is true. This pass raises a bare line break, and
                // the HasExited branch then ends the loop.
                if (riga == null)
                {
                    engine.WaitForExit();   // output chiuso prima dell'uscita: si attende il processo invece di ciclare a vuoto
                }
                string line = riga + "\r\n";
                if (DataReceived != null)
                {
                    DataReceived(this, line);
                }
                if (engine.HasExited)
                {
                    // Drains whatever output is still buffered after exit. Every text passed to
                    // DataReceived ends with "\r\n".
                    line = engine.StandardOutput.ReadToEnd() + "\r\n";
                    if (DataReceived != null)
                    {
                        DataReceived(this, line);
                    }
                    break;
                }
            }
            // Kill is attempted again here. If the process has already exited, Kill throws and the
            // exception is ignored.
            if (_StopPending)
            {
                Cause = StopCause.UserCancel;
                try
                {
                    engine.Kill();
                }
                catch
                {
                }
            }
            // Reset so a later Solve on the same instance is not cancelled at once. It is also
            // cleared right after Start.
            _StopPending = false;

            try
            {
                engine.Dispose();
            }
            catch
            {

            }
            // Raised on every path. The cause is UserCancel only when Stop was called.
            if (Finished != null)
            {
                Finished(this, Cause);
            }

        }

        private string CharArrayToString(char[] array)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char item in array)
            {
                sb.Append(item);
            }
            return sb.ToString();
        }

        /// <summary>
        /// se è in esecuzione il processo, viene chiusa brutalmente
        /// </summary>
        public void Stop()
        {
            // If Solve has never run, engine is null and the exception is swallowed. Kill on an
            // exited process also throws and is swallowed.
            _StopPending = true;   // devo aspettare che sia finita la lettura dei dati
            try
            {
                engine.Kill();
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region metodi statici

        #region Compilazione stipulation 

        /// <summary>
        /// compila la stipulation con i dati forniti
        /// </summary>
        /// <param name="objective">obiettivo del problema (matto o stallo)</param>
        /// <param name="type">tipo del problema</param>
        /// <param name="otherStipulation">stipulation personalizzata</param>
        /// <param name="moves">mosse necessarie per risolvere il problema</param>
        /// <returns>la notazione della stipulation</returns>
        public string GetCompleteStipulation(ProblemStipulationsObjective objective, ProblemStipulationsType type,
            string otherStipulation, decimal moves)
        {
            string s = "";
            switch (objective)
            {
                case ProblemStipulationsObjective.Mate:
                    s += "#";
                    break;
                case ProblemStipulationsObjective.Stalemate:
                    s += "=";
                    break;
                // Any objective other than Stalemate is written as mate.
                default:
                    s += "#";
                    break;
            }

            // Example: Help, Mate, 2 gives "H#2", and HelpSelf, Stalemate, 3 gives "HS=3". Other
            // puts otherStipulation before the symbol. A type not listed keeps the bare symbol,
            // e.g. "#3".
            switch (type)
            {
                case ProblemStipulationsType.Other:
                    s = otherStipulation + s;
                    break;
                case ProblemStipulationsType.Help:
                    s = "H" + s;
                    break;
                case ProblemStipulationsType.Self:
                    s = "S" + s;
                    break;
                case ProblemStipulationsType.ProofGame:
                    // These types drop the objective but still get the move count appended, e.g.
                    // "dia5".
                    s = "dia";
                    break;
                case ProblemStipulationsType.ShortProofGame:
                    s = "dia";
                    break;
                case ProblemStipulationsType.Study:
                    s = "dia";
                    break;
                case ProblemStipulationsType.RetroAnalisys:
                    s = "dia";
                    break;
                case ProblemStipulationsType.Reflex:
                    s = "R" + s;
                    break;
                case ProblemStipulationsType.HelpSelf:
                    s = "HS" + s;
                    break;

            }
            // moves is formatted with the current culture, so 2.5 can print as "2,5".
            s += moves.ToString();
            return s;
        }
        #endregion

        #endregion

    }
}
