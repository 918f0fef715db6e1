/*
 * Drives MainForm and its dialogs through their real controls, on a runtime where Mono entry
 * points are available. Each test writes its positions to a new .sp2 file with NewFile and opens
 * the form on it. It finds controls and menu items by name with Get and Item, and clicks them with
 * PerformClick. A modal dialog blocks the click that opens it, so WhenOpens must be armed before
 * that click; its timer then fills the dialog and closes it. Program settings are reached by
 * reflection, and every test that changes them puts them back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.GuiSpec;
using Xunit;

namespace ScacchiPainter.Tests
{
    /// <summary>
    /// MainForm e i suoi dialoghi sotto Xvfb, guidati dai loro controlli come fa l'utente:
    /// un timer compila e chiude ogni dialogo modale appena si apre
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// The four positions share both kings and differ only by one white piece on the first
        /// rank, so each one is told apart by its notation.
        /// </summary>
        private const string Fen1 = "4k3/8/8/8/8/8/8/R3K3", Fen2 = "4k3/8/8/8/8/8/8/1B2K3", Fen3 = "4k3/8/8/8/8/8/8/2N1K3", Fen4 = "4k3/8/8/8/8/8/8/3QK3";

        /// <summary>
        /// "__Internal" binds to the running runtime's own exports, so this call exists only when
        /// the tests run under Mono.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        static MainFormTests()
        {
            // CaricaPezzi cerca piecelooks accanto ad Application.ExecutablePath, cioè argv[0]: sotto il test host
            // è il testhost dell'SDK, quindi argv[0] diventa ScacchiPainter.exe copiato accanto ai test, come quando parte il programma
            var args = Environment.GetCommandLineArgs();
            // Only argv[0] is replaced; the other arguments are passed back unchanged.
            args[0] = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "ScacchiPainter.exe");
            mono_runtime_set_main_args(args.Length, args);
        }

        /// <summary>
        /// Every position gets one composer, so a test can check that the composers list was filled
        /// from the file.
        /// </summary>
        private static string NewFile(params string[] fens)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sp2");
            var db = new DatabasePositions();
            foreach (var fen in fens)
            {
                var position = new PositionInfo(fen);
                position.Composers.Add(new ProblemComposer("Mario Rossi", "", "", ""));
                db.Add(position);
            }
            db.SaveSPX(file);
            return file;
        }

        /// <summary>
        /// apre il programma sul file; chi lo usa lo chiude con Dispose, che non passa da FormClosing
        /// (nessuna richiesta di salvataggio che blocchi il test)
        /// </summary>
        private static MainForm Open(string file)
        {
            // Opened in PainterMode.Drawing; Show does not block, so the test goes on at once.
            var form = new MainForm(file, PainterMode.Drawing);
            form.Show();
            return form;
        }

        /// <summary>
        /// le impostazioni del programma (internal): i test le cambiano solo in memoria e le ricaricano alla fine
        /// </summary>
        private static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ScacchiPainter.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// With searchAllChildren set, Find searches nested containers and tab pages too. Single
        /// throws if a name is missing or found twice.
        /// </summary>
        private static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static ToolStripItem Item(Control parent, string name)
        {
            // Returns null when no item has the name, so a wrong name fails at the first use of
            // the result.
            return Items(parent).FirstOrDefault(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> Items(Control parent)
        {
            // The variable is declared as null first so the lambda can call itself for nested
            // drop-down menus.
            Func<ToolStripItem, IEnumerable<ToolStripItem>> withSubItems = null;
            withSubItems = i => new[] { i }.Concat((i as ToolStripDropDownItem)?.DropDownItems.Cast<ToolStripItem>().SelectMany(withSubItems) ?? new ToolStripItem[0]);
            // Takes the items of a ToolStrip with all their sub-items, then repeats the search in
            // every child control, so menus and toolbars anywhere on the form are found.
            return ((parent as ToolStrip)?.Items.Cast<ToolStripItem>().SelectMany(withSubItems) ?? new ToolStripItem[0])
                .Concat(parent.Controls.Cast<Control>().SelectMany(Items));
        }

        /// <summary>
        /// quando si apre il dialogo di tipo typeName lo passa a fill, che lo compila e lo chiude
        /// </summary>
        private static void WhenOpens(string typeName, Action<Form> fill)
        {
            // A Windows Forms timer ticks on the UI thread, which the modal dialog's own message
            // loop keeps running, so the handler can see and drive the dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible form of that type counts, so a dialog that is still being built
                // is not touched.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (dialog == null) return;
                // The timer is disposed before fill, so each call answers one dialog. Several
                // WhenOpens can be armed at once, each waiting for its own type.
                timer.Dispose();
                fill(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void StartsOnTheFileGiven()
        {
            var file = NewFile(Fen1);
            using (var form = Open(file))
            {
                // The title holds the open file's path, and a trailing "*" marks unsaved changes.
                Assert.Contains(file, form.Text);
                Assert.Equal(Fen1, Item(form, "lblFEN").Text);
                Assert.Equal(new[] { "Mario Rossi" }, Get<ListBox>(form, "lstComposers").Items.Cast<string>());
            }
        }

        [Fact]
        public void RotateButtonTurnsTheBoardClockwise()
        {
            var file = NewFile(Fen1);
            using (var form = Open(file))
            {
                // Turning clockwise moves the rook from a1 to a8, the white king from e1 to a4 and
                // the black king from e8 to h4: R7/8/8/8/K6k/8/8/8.
                Item(form, "btnRotateCW").PerformClick();
                Assert.EndsWith("*", form.Text);
                Item(form, "saveToolStripMenuItem").PerformClick(); // il file esiste: nessun dialogo
                Assert.DoesNotContain("*", form.Text);
                Assert.Equal("R7/8/8/8/K6k/8/8/8", new DatabasePositions(file)[0].GetNotation(NotationTypes.AccademiaDelProblema));

                // il file è aperto da un altro: il salvataggio fallisce e la modifica resta da salvare
                using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Item(form, "btnRotateCW").PerformClick();
                    // Closing the message box is the only answer the test gives to the failed
                    // save.
                    WhenOpens("MessageBoxForm", d => d.Close());
                    Item(form, "saveToolStripMenuItem").PerformClick();
                }
                Assert.EndsWith("*", form.Text);
            }
        }

        [Fact]
        public void ConfigDialogWithAnEmptyLetterBoxKeepsTwelveLetters()
        {
            var settings = Settings;
            // The current twelve-letter value is remembered, so the test can compare against it
            // and restore it.
            var notation = (string)settings["PiecesNotation"];
            try
            {
                using (var form = Open(NewFile(Fen1)))
                {
                    WhenOpens("FrmConfig", d =>
                    {
                        // Empties the box for one letter before saving, leaving only eleven
                        // letters.
                        Get<TextBox>(d, "txtWQ").Text = "";
                        Get<Button>(d, "btnSave").PerformClick();
                    });
                    Item(form, "configurationToolStripMenuItem").PerformClick();
                }
                // The stored value must be unchanged, so the save does not accept a set with a
                // missing letter.
                Assert.Equal(notation, settings["PiecesNotation"]);
            }
            finally
            {
                settings["PiecesNotation"] = notation;
                // Save, not Reload, writes the remembered value back in case btnSave had stored
                // something else.
                settings.Save();
            }
        }

        [Fact]
        public void SaveAsReplacingOnePositionKeepsTheOthers()
        {
            var target = NewFile(Fen1, Fen2, Fen3);
            using (var form = Open(NewFile(Fen4)))
            {
                WhenOpens("DialogForm", d =>
                {
                    // In the save dialog, the only combo box with the editable DropDown style is
                    // the file-name box, and the button whose text contains "Save" confirms it.
                    d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                    d.Controls.OfType<Button>().Single(b => b.Text.Contains("Save")).PerformClick();
                });
                WhenOpens("frmSaveParams", d =>
                {
                    Get<RadioButton>(d, "rdbReplacePosition").Checked = true;
                    // Position numbers start at 1: replacing position 2 puts Fen4 where Fen2 was,
                    // so the file becomes Fen1, Fen4, Fen3.
                    Get<NumericUpDown>(d, "numPosition").Value = 2;
                    Get<Button>(d, "btnOk").PerformClick();
                });
                // Both dialogs are armed before this click, and each timer picks its own dialog as
                // it opens.
                Item(form, "saveAsToolStripMenuItem").PerformClick();
            }

            var saved = new DatabasePositions(target);
            Assert.Equal(new[] { Fen1, Fen4, Fen3 }, saved.Select(p => p.GetNotation(NotationTypes.AccademiaDelProblema)));
        }

        [Fact]
        public void TwinDialogAddsATwinToTheListAndToPopeye()
        {
            string notation = null;
            var settings = Settings;
            try
            {
                using (var form = Open(NewFile(Fen1)))
                {
                    // The twin and condition controls are on this tab page, so it is shown before
                    // they are used.
                    Get<TabControl>(form, "tabInfo").SelectedTab = Get<TabPage>(form, "tabPage2");
                    WhenOpens("SelectTwinParams", d =>
                    {
                        Get<ComboBox>(d, "cmbType").SelectedItem = TwinTypes.MovePiece;
                        Get<TextBox>(d, "txtValue1").Text = "a1";
                        Get<TextBox>(d, "txtValue2").Text = "a2";
                        Get<ComboBox>(d, "cmbMode").SelectedItem = TwinModes.Combined;
                        Get<Button>(d, "btnOk").PerformClick();
                    });
                    Get<Button>(form, "btnAddTwin").PerformClick();

                    // il testo per Popeye si legge nel dialogo che lo mostra prima della soluzione, e lì si annulla
                    settings["PreSolveEditNotation"] = true;
                    // The path only needs to name an existing file; the solve is cancelled in the
                    // pre-solve dialog, so nothing is run.
                    settings["PopeyePath"] = typeof(MainFormTests).Assembly.Location;
                    WhenOpens("PreSolveEditNotation", d =>
                    {
                        notation = Get<TextBox>(d, "txtNotation").Text;
                        Get<Button>(d, "btnCancel").PerformClick();
                    });
                    // The pre-solve dialog is modal and is cancelled inside the click, so notation
                    // is already set when the click returns.
                    Item(form, "toolStripButtonSolve").PerformClick();

                    // The list shows a MovePiece twin as "a1 -> a2".
                    Assert.Equal(new[] { "a1 -> a2" }, Get<ListBox>(form, "lstTwins").Items.Cast<string>());
                }
            }
            finally
            {
                settings.Reload();
            }
            // The Combined mode shows up as "Cont" in the solver text, before the move and its two
            // squares.
            Assert.Contains("Twin Cont Move a1 a2\r\n", notation);
        }

        [Fact]
        public void SolutionRowsShowTheNotationLettersInTheChosenStyle()
        {
            // il solutore è uno script del test che stampa una riga di soluzione (la avvia il wine sostituto)
            PopeyeTests.PutStandInsOnPath();
            // The script gets a new GUID name in the temp folder so that runs do not share it.
            var solver = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            File.WriteAllText(solver, "#!/bin/sh\necho '  1.Qd1-d8 #'\n");
            Process.Start("chmod", "+x " + solver).WaitForExit();
            var settings = Settings;
            try
            {
                settings["PopeyePath"] = solver;
                settings["PreSolveEditNotation"] = false;
                settings["PopeyeVerboseMode"] = false;
                // Twelve letters, white pieces upper case and black pieces lower case; the queen
                // letter here is D, or d for black, as the expected rows show.
                settings["PiecesNotation"] = "RDTACPrdtacp";
                using (var form = Open(NewFile(Fen1)))
                {
                    Func<bool, string> solve = shortNotation =>
                    {
                        settings["ShortNotation"] = shortNotation;
                        var button = Item(form, "toolStripButtonSolve");
                        button.PerformClick();
                        // Solving runs in the background and keeps the button disabled until it
                        // ends. DoEvents pumps the messages that finish the solve, and the loop
                        // gives up after 30 seconds.
                        for (var until = DateTime.Now.AddSeconds(30); !button.Enabled && DateTime.Now < until; System.Threading.Thread.Sleep(10)) Application.DoEvents();
                        return Get<RichTextBox>(form, "txtSolution").Text.TrimEnd();
                    };

                    // In long notation the solver's "1.Qd1-d8 #" is shown with the chosen letter:
                    // "1.Dd1-d8 #".
                    Assert.Equal("  1.Dd1-d8 #", solve(false));
                    // aiutomatto: le mosse numerate sono del nero, con le sue lettere
                    Get<ComboBox>(form, "cmbType").SelectedIndex = new ProblemTypeInfo().GetIndex(ProblemStipulationsType.Help);
                    // Short notation drops the start square, so Qd1-d8 becomes the letter plus d8.
                    // In a help problem the letter is the black "d", giving "1.dd8 #".
                    Assert.Equal("  1.dd8 #", solve(true));
                }
            }
            finally
            {
                settings.Reload();
            }
        }

        [Fact]
        public void ListOfProblemsLoadsThePickedRow()
        {
            using (var form = Open(NewFile(Fen1, Fen2, Fen3)))
            {
                WhenOpens("FrmListOfProblems", d =>
                {
                    // Row index 2 is the third position, Fen3, which the form then shows as
                    // position "3" because its numbering starts at 1.
                    Get<ListView>(d, "lstPositions").Items[2].Selected = true;
                    Get<Button>(d, "btnOk").PerformClick();
                });
                Item(form, "btnDatabase").PerformClick();

                Assert.Equal(Fen3, Item(form, "lblFEN").Text);
                Assert.Equal("3", Item(form, "txtPosition").Text);

                // con una modifica non salvata la scelta chiede prima di salvare: annullata, la posizione resta
                Item(form, "btnRotateCW").PerformClick();
                WhenOpens("FrmListOfProblems", d =>
                {
                    Get<ListView>(d, "lstPositions").Items[0].Selected = true;
                    Get<Button>(d, "btnOk").PerformClick();
                });
                // The rotation left a change unsaved, so choosing a row first asks about saving.
                // Closing the message box cancels the choice.
                WhenOpens("MessageBoxForm", d => d.Close());
                Item(form, "btnDatabase").PerformClick();
                Assert.Equal("3", Item(form, "txtPosition").Text);
                Assert.EndsWith("*", form.Text);
            }
        }

        [Fact]
        public void BoardAndDatabaseJobsKeepTheFormConsistent()
        {
            var file = NewFile(Fen1, Fen2, Fen3);
            using (var form = Open(file))
            {
                // una posizione fuori dal file: il messaggio, poi la posizione corrente resta e si salva
                WhenOpens("MessageBoxForm", d => d.Close());
                var txtPosition = ((ToolStripTextBox)Item(form, "txtPosition")).TextBox;
                // Position 9 is out of range because the file has three positions.
                txtPosition.Text = "9";
                // OnKeyPress is protected, so reflection is used to send the Enter key that
                // confirms the number.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(txtPosition, new object[] { new KeyPressEventArgs('\r') });
                // After the message the box goes back to the current position, 1.
                Assert.Equal("1", txtPosition.Text);

                // incolla una FEN: pezzi, FEN e modifica
                Clipboard.SetText("8/8/8/3k4/8/3K4/3Q4/8");
                Item(form, "pasteDiagramToolStripMenuItem").PerformClick();
                // "2+1" counts white pieces, then black: king and queen against one king.
                Assert.Equal("2+1", Get<TextBox>(form, "txtPieces").Text);
                Assert.Equal("8/8/8/3k4/8/3K4/3Q4/8", Item(form, "lblFEN").Text);
                Assert.EndsWith("*", form.Text);
                // The save writes the pasted position over position 1 of the file.
                Item(form, "saveToolStripMenuItem").PerformClick();

                // svuota: le liste seguono la posizione nuova, che non ha decoratori
                Get<TabControl>(form, "tabInfo").SelectedTab = Get<TabPage>(form, "tabPage2");
                Get<ComboBox>(form, "cmbConditions").Text = "Circe";
                Get<Button>(form, "btnAddCondition").PerformClick();
                Item(form, "btnEraseBoard").PerformClick();
                // Erasing the board starts a new position, so the Circe condition is gone from the
                // list while the position number stays 1.
                Assert.Empty(Get<ListBox>(form, "lstConditions").Items);
                Assert.Equal("1", txtPosition.Text);
                // Clearing decorators on a position that has none must leave the form working.
                Item(form, "clearAllDecoratorToolStripMenuItem").PerformClick();
                Get<ComboBox>(form, "cmbConditions").Text = "Madrasi";
                Get<Button>(form, "btnAddCondition").PerformClick();
                // The list holds only the condition just added, so it follows the new position.
                Assert.Equal(new[] { "Madrasi" }, Get<ListBox>(form, "lstConditions").Items.Cast<string>());
            }

            // Dispose does not ask to save, so only the save after the paste reaches the file:
            // position 1 is the pasted one, and positions 2 and 3 are unchanged.
            Assert.Equal(new[] { "8/8/8/3k4/8/3K4/3Q4/8", Fen2, Fen3 }, new DatabasePositions(file).Select(p => p.GetNotation(NotationTypes.AccademiaDelProblema)));
        }
    }
}
