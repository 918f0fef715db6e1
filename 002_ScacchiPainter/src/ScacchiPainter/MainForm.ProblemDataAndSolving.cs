/*
 * Event handlers behind the main form's problem-data tabs (composers, twins, conditions, tags),
 * the board-transform and cell-decoration buttons, the rich-text solution editor, and the hand-off
 * to the external Popeye engine. Each list editor keeps a ListBox and the matching collection on
 * _workingPosition in the same order, so every add, remove or move touches both at the same index
 * and then sets HasChanged. Solving builds Popeye notation from _workingPosition, runs the engine
 * on a BackgroundWorker, and receives its output through events that are marshalled back to the UI
 * thread before they append formatted lines to txtSolution. Board edits mutate _workingPosition
 * and then re-render PictureBoard through _myBoard.GetCompleteBoard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;
using ScacchiPainter.Properties;
using ScacchiPainter.Resources;
using CellDecorator = ScacchiPainter.Core.CellDecorator;

namespace ScacchiPainter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Moves the selected composer one place down. The guard excludes the last item, so i + 1
        /// is always a valid insert position. Both the ListBox item and the model entry are removed
        /// and reinserted at the same index, which keeps lstComposers and
        /// _workingPosition.Composers aligned index for index.
        /// </summary>
        private void btnMoveDownComposer_Click(object sender, EventArgs e)
        {
            if (lstComposers.SelectedIndex >= 0 && lstComposers.SelectedIndex < lstComposers.Items.Count - 1)
            {
                var i = lstComposers.SelectedIndex;
                var currentItem = lstComposers.Items[i];
                var currentComposer = _workingPosition.Composers[i];
                lstComposers.Items.RemoveAt(i);
                _workingPosition.Composers.RemoveAt(i);
                lstComposers.Items.Insert(i + 1, currentItem);
                _workingPosition.Composers.Insert(i + 1, currentComposer);
                HasChanged = true;
            }
        }


        /// <summary>
        /// Copies the four composer text boxes into the selected composer on each key event and
        /// refreshes the list caption with the trimmed name. The model is updated whether or not
        /// _isinteractive is set, but HasChanged is raised only when it is set, so programmatic
        /// filling of the boxes does not mark the document dirty.
        /// </summary>
        private void ComposerDataChanged(object sender, KeyEventArgs e)
        {
            if (lstComposers.SelectedIndex >= 0)
            {
                var i = lstComposers.SelectedIndex;
                _workingPosition.Composers[i].Address = txtAddress.Text;
                _workingPosition.Composers[i].City = txtCity.Text;
                _workingPosition.Composers[i].Phone = txtPhone.Text;
                _workingPosition.Composers[i].NameAndSurname = txtName.Text;
                    
                // The list shows the trimmed name while the model keeps the untrimmed text from
                // txtName.
                lstComposers.Items[i] = txtName.Text.Trim();

                if (_isinteractive)
                {
                    HasChanged = true;
                }
            }
        }

        /// <summary>
        /// Loads the selected composer into the edit boxes. Nothing is cleared when the selection
        /// becomes -1, so the boxes keep the last composer's values.
        /// </summary>
        private void lstComposers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstComposers.SelectedIndex >= 0)
            {
                var i = lstComposers.SelectedIndex;
                txtAddress.Text = _workingPosition.Composers[i].Address;
                txtCity.Text = _workingPosition.Composers[i].City;
                txtPhone.Text = _workingPosition.Composers[i].Phone;
                txtName.Text = _workingPosition.Composers[i].NameAndSurname;
            }
        }

        /// <summary>
        /// Opens the twin dialog with no existing twin. On OK the dialog's Twin goes into the
        /// model, and its ToString text goes into the list. The dialog is disposed on both OK and
        /// cancel.
        /// </summary>
        private void btnAddTwin_Click(object sender, EventArgs e)
        {
            var f = new SelectTwinParams(null);

            if (f.ShowDialog() == DialogResult.OK)
            {
                
                _workingPosition.Twins.Add(f.Twin);
                lstTwins.Items.Add(f.Twin.ToString());
                HasChanged = true;
            }

            f.Dispose();

        }

        /// <summary>
        /// Removes from the model first while SelectedIndex still points at the twin; the ListBox
        /// removal comes second for the same reason.
        /// </summary>
        private void btnRemoveTwins_Click(object sender, EventArgs e)
        {
            if (lstTwins.SelectedIndex > -1)
            {
                _workingPosition.Twins.RemoveAt(lstTwins.SelectedIndex);
                lstTwins.Items.RemoveAt(lstTwins.SelectedIndex);
                HasChanged = true;
            }
        }

        /// <summary>
        /// Moves the selected twin up one slot; the guard of &gt; 0 rules out the first item, so i
        /// - 1 is never negative.
        /// </summary>
        private void btnMoveUpTwin_Click(object sender, EventArgs e)
        {
            if (lstTwins.SelectedIndex > 0)
            {
                var i = lstTwins.SelectedIndex;
                // The display text and the twin object are captured before removal, because
                // RemoveAt shifts every later entry.
                var d = (string)lstTwins.SelectedItem;
                var twin = _workingPosition.Twins[i];
                lstTwins.Items.RemoveAt(i);
                lstTwins.Items.Insert(i - 1, d);
                _workingPosition.Twins.RemoveAt(i);
                _workingPosition.Twins.Insert(i - 1, twin);
                HasChanged = true;
            }
        }

        /// <summary>
        /// Mirror of the move-up handler. The upper bound Count - 1 keeps i + 1 inside the list
        /// after the removal.
        /// </summary>
        private void btnMoveDownTwin_Click(object sender, EventArgs e)
        {
            if (lstTwins.SelectedIndex >= 0 && lstTwins.SelectedIndex < lstTwins.Items.Count - 1)
            {
                var i = lstTwins.SelectedIndex;
                var d = (string)lstTwins.SelectedItem;
                var twin = _workingPosition.Twins[i];
                lstTwins.Items.RemoveAt(i);
                lstTwins.Items.Insert(i + 1, d);
                _workingPosition.Twins.RemoveAt(i);
                _workingPosition.Twins.Insert(i + 1, twin);
                HasChanged = true;
            }
        }

        /// <summary>
        /// Solves in post-key mode by passing afterKey = true, which adds the PostKeyPlay option to
        /// the Popeye input.
        /// </summary>
        private void ProblemSolveAsAfterKeyToolStripButton_Click(object sender, EventArgs eventArgs)
        {
            Solve(true);
        }

        private void toolStripButtonSolve_Click(object sender, EventArgs e)
        {
            Solve();
        }

        /// <summary>
        /// Prepares and starts one Popeye run. It validates fairy pieces and the engine path,
        /// builds the option list, optionally lets the user edit the notation, wires the engine
        /// events, then starts a BackgroundWorker so the UI stays responsive. Any failed check or a
        /// cancelled edit dialog returns before anything is cleared or started.
        /// </summary>
        private void Solve(bool afterKey = false)
        {
            // Pushes the current description fields into the working position so that the
            // generated notation reflects unsaved edits.
            ApplyDescriptionsToWorkBoard();

            if (!_workingPosition.CheckFairyPieces())
            {
                MessageBox.Show(GlobalResource.FairyPieceNotSet);
                return;
            }

            string popeyePath = Settings.Default.PopeyePath;

            if (!File.Exists(popeyePath))
            {
                MessageBox.Show(GlobalResource.ResourceManager.GetString("PopeyeEngineNotFound"));

                return;
            }
            //Lista delle opzioni di popeye
            List<string> opzioni = new List<string>();
            // Options are stored as one semicolon-separated setting; for example "Option A;Option
            // B" becomes two entries, each passed to GetNotation.
            opzioni.AddRange(Settings.Default.PopeyeOptions.Split(';'));
            if (afterKey)
            {
                opzioni.Add("PostKeyPlay");
            }

            var testonotazione = _workingPosition.GetNotation(NotationTypes.Popeye, opzioni);

            // When enabled, the generated text can be edited by hand before solving. Cancel aborts
            // the whole run, and OK replaces the notation with the edited text.
            if (Settings.Default.PreSolveEditNotation)
            {
                using (var edt = new PreSolveEditNotation())
                {
                    edt.SetTextNotation(testonotazione);

                    if (edt.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    testonotazione = edt.GetTextNotation();
                }
            }
            // A new engine object is created for every run and stored in _myPopeye, which is the
            // instance the Stop button talks to.
            _myPopeye = new PopeyeInterface(popeyePath, testonotazione, "");
            _myPopeye.DataReceived += MyPopeye_DataReceived;
            _myPopeye.Finished += MyPopeye_Finished;
          

            // Previous output and debug lines are cleared. Solve is disabled until the Finished
            // event re-enables it, and Stop is enabled for this run.
            txtSolution.Text = "";
            lstDebugArea.Items.Clear();
            toolStripButtonSolve.Enabled = false;
            toolStripButtonStopSolve.Enabled = true;

            // Lets the cleared text box and the button states repaint before the background work
            // begins.
            Application.DoEvents();

            // A fresh worker per run; bw_DoWork does the blocking engine call off the UI thread.
            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerAsync();


            
        }

        /// <summary>
        /// Runs on the worker thread. Data and finish notifications from _myPopeye may therefore
        /// arrive off the UI thread, which is why both handlers below check InvokeRequired.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            _myPopeye.Solve(Settings.Default.PopeyeVerboseMode);
        }
        /// <summary>
        /// Asks the current engine run to stop. Before the first solve _myPopeye is null and the
        /// click does nothing.
        /// </summary>
        private void toolStripButtonStopSolve_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (_myPopeye != null)
            {
                _myPopeye.Stop();
            }
        }

        /// <summary>
        /// Delegate with the Finished handler's signature, used to re-invoke that handler on the UI
        /// thread.
        /// </summary>
        private delegate void MyPopeyeFinishedDelegate(object sender, Core.PopeyeInterface.StopCause cause);

        /// <summary>
        /// Runs when the engine stops, whatever the cause. When called from another thread it
        /// re-enters itself through Invoke and returns, so the body below always runs on the UI
        /// thread.
        /// </summary>
        private void MyPopeye_Finished(object sender, Core.PopeyeInterface.StopCause cause)
        {
            if (InvokeRequired)
            {
                Invoke(new MyPopeyeFinishedDelegate(MyPopeye_Finished), new object[] { sender, cause });
                return;
            }

            // Only a user cancel adds the localized notice, set in italics. The caret is then
            // moved to the end and the base font is restored there, so text typed later is not
            // italic.
            if (cause == Core.PopeyeInterface.StopCause.UserCancel)
            {
                var start = txtSolution.TextLength;
                txtSolution.AppendText(GlobalResource.ResourceManager.GetString("UserCancelEngine"));
                txtSolution.Select(start, txtSolution.TextLength);
                txtSolution.SelectionFont = new Font(txtSolution.Font, FontStyle.Italic);
                txtSolution.Select(txtSolution.TextLength, txtSolution.TextLength);
                txtSolution.SelectionFont = txtSolution.Font;
            }
            // For every stop cause the toolbar returns to the idle state, with Solve on and Stop
            // off.
            toolStripButtonSolve.Enabled = true;
            toolStripButtonStopSolve.Enabled = false;
        }


        /// <summary>
        /// Delegate matching the DataReceived handler, used for marshalling to the UI thread.
        /// </summary>
        private delegate void MyPopeyeDataReceivedDelegate(object sender, string e);


        /// <summary>
        /// Handles one chunk of engine output, which may hold several lines. Each line is logged to
        /// lstDebugArea, then classified by a regex. Solution lines are translated into the app's
        /// notation and appended in the normal font; other lines are appended in a smaller italic
        /// font only in verbose mode and are otherwise dropped from txtSolution.
        /// </summary>
        private void MyPopeye_DataReceived(object sender, string e)
        {
            if (InvokeRequired)
            {
                Invoke(new MyPopeyeDataReceivedDelegate(MyPopeye_DataReceived), sender, e);
                return;
            }

            var shortN = Settings.Default.ShortNotation;
            
            // Line endings of any style (CRLF, CR or LF) are collapsed to one separator before
            // splitting. Trailing whitespace is trimmed first, so a chunk ending in a newline does
            // not produce an empty last line.
            var lines = e.TrimEnd().Replace("\r\n", "|").Replace("\r", "|").Replace("\n", "|").Split('|');

            foreach (var str in lines)
            {
                // Start of this line's text, used afterwards to select exactly what was appended
                // and set its font.
                var cPos = txtSolution.TextLength;
                lstDebugArea.Items.Add(str);
                //try to detect if it's a solution line
                var r = new Regex(@"(?:\s+)(?<n>[1-9])\.(?<sA>\.\.|(?:(?<cpA>[a-h][1-8])[-\*](?<caA>[a-h][1-8])|(?<pA>[a-zA-Z]+)(?<cpA>[a-h][1-8])[-\*](?<caA>[a-h][1-8]))(?<efA>\[[^\[]*\])?(?<prA>=[a-zA-Z]*)?(?<ckA>\s\+)?\s[\+]?)(?:[\?!#=\+]|(?<sB>(?:(?<cpB>[a-h][1-8])[-\*](?<caB>[a-h][1-8])|(?<pB>[a-zA-Z]+)(?<cpB>[a-h][1-8])[-\*](?<caB>[a-h][1-8]))(?<efB>\[[^\[]*\])?(?<prB>=[a-zA-Z]*)?(?<ckB>\s\+)?)(?<end>\s[#=\+])?)\s?");
                // Any regex match in the line marks it as a solution row; with no match it is
                // treated as an info row.
                switch (r.Matches(str).Count > 0 ? PopeyeInterface.DataReceivedTypes.SolutionRow : PopeyeInterface.DataReceivedTypes.InfoRow)
                {
                    case PopeyeInterface.DataReceivedTypes.SolutionRow:
                        {
                            // The translation style follows the ShortNotation setting. The colour
                            // argument is Black for help stipulations and White for every other
                            // stipulation type.
                            txtSolution.AppendText(Notazione.TranslateFromPopeye(str, shortN ? SolutionStyle.Compact : SolutionStyle.Verbose,
                                _workingPosition.ProblemInfo.StipulationType == ProblemStipulationsType.Help ? PieceColors.Black : PieceColors.White) + "\r\n");
                            // The appended text is reselected and given the base font, and the
                            // caret is then put back at the end with no selection.
                            txtSolution.Select(cPos, txtSolution.TextLength);
                            txtSolution.SelectionFont = txtSolution.Font;
                            txtSolution.SelectionStart = txtSolution.TextLength;
                            txtSolution.SelectionLength = 0;
                            break;
                        }
                    case PopeyeInterface.DataReceivedTypes.InfoRow:
                        {
                            //show commentary lines only in verbose mode
                            if (Settings.Default.PopeyeVerboseMode)
                            {
                                txtSolution.AppendText(str + "\r\n");
                                txtSolution.Select(cPos, txtSolution.TextLength);
                                // Info lines use the same family one point smaller, in italics.
                                // The font is reset after the caret moves so that the next append
                                // starts from the base font.
                                txtSolution.SelectionFont = new Font(txtSolution.Font.FontFamily, txtSolution.Font.Size - 1, FontStyle.Italic);
                                txtSolution.SelectionStart = txtSolution.TextLength;
                                txtSolution.SelectionLength = 0;
                                txtSolution.SelectionFont = txtSolution.Font;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Fills the conditions combo with every ProblemConditions enum name, sorted
        /// alphabetically. Underscores in a name are shown as '&amp;', so a name of the form X_Y
        /// appears as X&amp;Y.
        /// </summary>
        private void LoadConditions()
        {
            cmbConditions.Items.Clear();
            var conditions = Enum.GetNames(typeof(ProblemConditions));
            Array.Sort(conditions);
            foreach (var itm in conditions)
            {

                cmbConditions.Items.Add(itm.Replace("_", "&"));

            }
        }

        /// <summary>
        /// Adds whatever text the combo holds. Blank input is ignored, but the stored text is not
        /// trimmed and duplicates are not checked.
        /// </summary>
        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            if (cmbConditions.Text.Trim() != "")
            {
                _workingPosition.Conditions.Add(cmbConditions.Text);
                lstConditions.Items.Add(cmbConditions.Text);
                HasChanged = true;
            }
        }

        private void btnRemoveCondition_Click(object sender, EventArgs e)
        {
            if (lstConditions.SelectedIndex >= 0)
            {
                _workingPosition.Conditions.RemoveAt(lstConditions.SelectedIndex);
                lstConditions.Items.RemoveAt(lstConditions.SelectedIndex);
                HasChanged = true;
            }
        }

        /// <summary>
        /// Swaps the selected condition with the one above it. The same two writes are applied to
        /// the ListBox and the model so that both keep one order.
        /// </summary>
        private void btnMoveUpCondition_Click(object sender, EventArgs e)
        {
            if (lstConditions.SelectedIndex > 0)
            {
                var i = lstConditions.SelectedIndex;
                var i2 = lstConditions.SelectedIndex - 1;
                var d = lstConditions.Items[i].ToString();
                var d2 = lstConditions.Items[i2].ToString();
                lstConditions.Items[i] = d2;
                lstConditions.Items[i2] = d;

                _workingPosition.Conditions[i] = d2;
                _workingPosition.Conditions[i2] = d;
                HasChanged = true;
            }
        }

        /// <summary>
        /// Swaps the selected condition with the one below it; the guard excludes the last entry,
        /// so i2 is always in range.
        /// </summary>
        private void btnMoveDownCondition_Click(object sender, EventArgs e)
        {
            if (lstConditions.SelectedIndex >= 0 && lstConditions.SelectedIndex < lstConditions.Items.Count - 1)
            {
                var i = lstConditions.SelectedIndex;
                var i2 = lstConditions.SelectedIndex + 1;
                var d = lstConditions.Items[i].ToString();
                var d2 = lstConditions.Items[i2].ToString();
                lstConditions.Items[i] = d2;
                lstConditions.Items[i2] = d;

                _workingPosition.Conditions[i] = d2;
                _workingPosition.Conditions[i2] = d;
                HasChanged = true;
            }
        }


        /// <summary>
        /// Rebuilds the tag autocomplete source from the tags of every position in _myDbPositions.
        /// Positions with null Tags are skipped. Distinct removes exact duplicates only, so tags
        /// differing just in case both appear.
        /// </summary>
        private void LoadTags()
        {
            var tags = new List<string>();

            var tagLists = _myDbPositions.Where(p => p.Tags != null).Select(p => p.Tags).ToList();

            foreach (var f in tagLists)
            {
                tags.AddRange(f);
            }

            var col = new AutoCompleteStringCollection();

            col.AddRange(tags.Distinct().ToArray());

            txtTag.AutoCompleteCustomSource = col;
        }

        /// <summary>
        /// Adds a trimmed, non-blank tag, creating the list on first use. The duplicate test
        /// lowercases both sides, so "Mate" is refused when "mate" already exists, and a message is
        /// shown instead.
        /// </summary>
        private void btnAddTag_Click(object sender, EventArgs e)
        {
            if (txtTag.Text.Trim() != "")
            {
                if (_workingPosition.Tags == null)
                {
                    _workingPosition.Tags = new List<string>();
                }
                if (!_workingPosition.Tags.Select(m => m.ToLower()).Contains(txtTag.Text.Trim().ToLower()))
                {
                    _workingPosition.Tags.Add(txtTag.Text.Trim());
                    lstTags.Items.Add(txtTag.Text.Trim());
                    HasChanged = true;
                    // After a successful add the input is cleared and the autocomplete source is
                    // rebuilt.
                    txtTag.Text = "";
                    LoadTags();
                }
                else
                {
                    MessageBox.Show(GlobalResource.MessageTagEsistente);
                }
            }
        }

        /// <summary>
        /// Removes the selected tag and puts its text back in txtTag, so it can be edited and
        /// re-added. The text is read before RemoveAt, while the index still refers to it.
        /// </summary>
        private void btnRemoveTag_Click(object sender, EventArgs e)
        {
            if (lstTags.SelectedIndex >= 0)
            {
                txtTag.Text = _workingPosition.Tags[lstTags.SelectedIndex];
                _workingPosition.Tags.RemoveAt(lstTags.SelectedIndex);
                lstTags.Items.RemoveAt(lstTags.SelectedIndex);
                HasChanged = true;
            }
        }

        /// <summary>
        /// Swaps the selected tag with the previous one in both the list and the model, then clears
        /// the input box.
        /// </summary>
        private void btnMoveUpTag_Click(object sender, EventArgs e)
        {
            if (lstTags.SelectedIndex > 0)
            {
                var i = lstTags.SelectedIndex;
                var i2 = lstTags.SelectedIndex - 1;
                var d = lstTags.Items[i].ToString();
                var d2 = lstTags.Items[i2].ToString();
                lstTags.Items[i] = d2;
                lstTags.Items[i2] = d;

                _workingPosition.Tags[i] = d2;
                _workingPosition.Tags[i2] = d;
                HasChanged = true;
                txtTag.Text = "";
            }
        }

        /// <summary>
        /// Swaps the selected tag with the next one. The upper-bound guard keeps i2 valid.
        /// </summary>
        private void btnMoveDownTag_Click(object sender, EventArgs e)
        {
            if (lstTags.SelectedIndex >= 0 && lstTags.SelectedIndex < lstTags.Items.Count - 1)
            {
                var i = lstTags.SelectedIndex;
                var i2 = lstTags.SelectedIndex + 1;
                var d = lstTags.Items[i].ToString();
                var d2 = lstTags.Items[i2].ToString();
                lstTags.Items[i] = d2;
                lstTags.Items[i2] = d;

                _workingPosition.Tags[i] = d2;
                _workingPosition.Tags[i2] = d;
                HasChanged = true;
                txtTag.Text = "";
            }
        }

        /// <summary>
        /// Each board-transform button follows the same pattern: mutate _workingPosition through
        /// ModifyBoard, redraw the whole board image, and mark the document changed.
        /// </summary>
        private void btnRotateCW_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.Rotation90);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnRotateCCW_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.Rotation270);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnFlipV_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.FlipV);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnFlipH_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.FlipH);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.MoveUp);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.MoveDown);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.MoveLeft);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {

            _workingPosition.ModifyBoard(PositionInfo.ModifyTypes.MoveRight);
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }

        /// <summary>
        /// Clearing is delegated entirely to ClearPosition.
        /// </summary>
        private void btnEraseBoard_Click(object sender, EventArgs e)
        {
            ClearPosition();
        }

        #region Language

       
        /// <summary>
        /// Stores the chosen UI culture in settings and saves them at once, then offers to restart.
        /// The setting is saved even if the user answers No, so the language applies on the next
        /// start.
        /// </summary>
        private static void CambiaLingua(System.Globalization.CultureInfo uiCulture)
        {
            Settings.Default.Language = uiCulture;

            SettingManager.SalvaImpostazioni();

            if (MessageBox.Show(GlobalResource.ResourceManager.GetString("RestartConfirmText"),
                    GlobalResource.ResourceManager.GetString("RestartConfirmTitle"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                DialogResult.Yes)
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// Switches to US English through CambiaLingua.
        /// </summary>
        private static void btnEnglish_Click(object sender, EventArgs e)
        {
            CambiaLingua(new System.Globalization.CultureInfo("en-US"));
        }

        /// <summary>
        /// Switches to Italian through CambiaLingua.
        /// </summary>
        private static void btnItaliano_Click(object sender, EventArgs e)
        {
            CambiaLingua(new System.Globalization.CultureInfo("it-IT"));
        }


        #endregion



        /// <summary>
        /// Closing is cancelled if the save prompt returns Cancel; in that case nothing is written
        /// to settings.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (RequestSave() == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Window geometry is recorded only when the window is not minimized. Size, start
            // position and corner are saved only in the normal state, so a maximized close keeps
            // the last normal bounds for the next start.
            if (WindowState != FormWindowState.Minimized)
            {
                Settings.Default.WindowsStartUpState = WindowState;
                if (WindowState != FormWindowState.Maximized)
                {
                    Settings.Default.WindowsStartUpSize = Size;
                    Settings.Default.WindowsStartUpPosition = StartPosition;
                    Settings.Default.WindowsTopLeftCorner = new Point(Left, Top);
                }
            }

            // Settings are written on every close that is not cancelled, whether or not the
            // geometry was updated.
            SettingManager.SalvaImpostazioni();
        }

        /// <summary>
        /// Mirrors the selection's font style onto the Bold, Italic and Underline toggles. It
        /// returns early for an empty selection or when SelectionFont is null, which a RichTextBox
        /// reports when the selection spans several fonts.
        /// </summary>
        private void txtSolution_SelectionChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSolution.SelectedRtf))
                return;
            if (txtSolution.SelectedText == "")
                return;
            if (txtSolution.SelectionFont == null)
                return;
            tsEditor_Bold.CheckState = (txtSolution.SelectionFont.Bold ? CheckState.Checked : CheckState.Unchecked);
            tsEditor_Italic.CheckState = (txtSolution.SelectionFont.Italic ? CheckState.Checked : CheckState.Unchecked);
            tsEditor_Underline.CheckState = (txtSolution.SelectionFont.Underline ? CheckState.Checked : CheckState.Unchecked);
        }

        /// <summary>
        /// Each style button flips one flag and passes the other three through unchanged; nothing
        /// happens when the selection has mixed fonts.
        /// </summary>
        private void tsEditor_Bold_Click(object sender, EventArgs e)
        {
            if (txtSolution.SelectionFont != null)
                SetFontStyle(txtSolution.SelectionFont.Italic, !txtSolution.SelectionFont.Bold, txtSolution.SelectionFont.Underline, txtSolution.SelectionFont.Strikeout);
        }

        private void tsEditor_Italic_Click(object sender, EventArgs e)
        {
            if (txtSolution.SelectionFont != null)
                SetFontStyle(!txtSolution.SelectionFont.Italic, txtSolution.SelectionFont.Bold, txtSolution.SelectionFont.Underline, txtSolution.SelectionFont.Strikeout);
        }

        private void tsEditor_Underline_Click(object sender, EventArgs e)
        {
            if (txtSolution.SelectionFont != null)
                SetFontStyle(txtSolution.SelectionFont.Italic, txtSolution.SelectionFont.Bold, !txtSolution.SelectionFont.Underline, txtSolution.SelectionFont.Strikeout);
        }

        /// <summary>
        /// Builds a FontStyle bit set from the four flags and applies it with the current family
        /// and size. For example, a bold and underlined selection after an Italic click gets Italic
        /// | Underline | Bold.
        /// </summary>
        private void SetFontStyle(bool italic, bool bold, bool underline, bool strikeout)
        {
            if (txtSolution.SelectionFont == null)
                return;
            var old = txtSolution.SelectionFont;
            var styles = FontStyle.Regular;
            if (italic)
                styles |= FontStyle.Italic;
            if (underline)
                styles |= FontStyle.Underline;
            if (bold)
                styles |= FontStyle.Bold;
            if (strikeout)
                styles |= FontStyle.Strikeout;

            txtSolution.SelectionFont = new Font(old.FontFamily, old.Size, styles);
            HasChanged = true;
        }

        /// <summary>
        /// The menu item's Checked state at click time decides the toolbar's visibility.
        /// </summary>
        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainToolbar.Visible = ((ToolStripMenuItem)sender).Checked;
        }

        private void composingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BoardToolbar.Visible = ((ToolStripMenuItem)sender).Checked;
        }

        private void drawingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DrawingToolbar.Visible = ((ToolStripMenuItem)sender).Checked;
        }

        /// <summary>
        /// Before the context menu opens, each item's check mark is synchronised with its toolbar's
        /// current visibility.
        /// </summary>
        private void mnuTlbContext_Opening(object sender, CancelEventArgs e)
        {
            drawingsToolStripMenuItem.Checked = DrawingToolbar.Visible;
            generalToolStripMenuItem.Checked = MainToolbar.Visible;
            composingToolStripMenuItem.Checked = BoardToolbar.Visible;
        }

        /// <summary>
        /// Deletes every decorator of any type on the selected cell, matched by both Column and
        /// Traverse. It does nothing without a selected cell or a decorator list. Board settings
        /// are reloaded before redrawing.
        /// </summary>
        private void CancelDecoratorsCurrentCell()
        {
            if(_myBoard.SelectedCell == null)
            {
                return;
            }
            if(_workingPosition.CellDecorators == null)
            {
                return;
            }
            _workingPosition.CellDecorators.RemoveAll(t => t.Column == _myBoard.SelectedCell.Location.Column &&
                                                           t.Traverse == _myBoard.SelectedCell.Location.Traverse);
            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;

        }

        /// <summary>
        /// Both entry points share CancelDecoratorsCurrentCell, which already sets HasChanged when
        /// it removes decorators.
        /// </summary>
        private void btnCancelDecorators_Click(object sender, EventArgs e)
        {
            CancelDecoratorsCurrentCell();
            HasChanged = true;
        }

        private void clearCellDecoratorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CancelDecoratorsCurrentCell();
            HasChanged = true;
        }


        /// <summary>
        /// Gives the selected cell a border made of three decorators (colour, size and dash style).
        /// Each is updated in place when the cell already has one of that type and added otherwise,
        /// so repeated clicks never duplicate them.
        /// </summary>
        private void btnDecoratorColorBorder_ButtonClick(object sender, EventArgs e)
        {
            if(_myBoard.SelectedCell == null)
            {
                return;
            }
            if(_workingPosition.CellDecorators == null)
            {
                _workingPosition.CellDecorators = new List<CellDecorator>();
            }
            CellDecorator decColor = _workingPosition.CellDecorators.Where(cd => cd.Type == DecoratorType.BorderColor &&
                                                                            cd.Column == _myBoard.SelectedCell.Location.Column &&
                                                                            cd.Traverse == _myBoard.SelectedCell.Location.Traverse).FirstOrDefault();
            CellDecorator decSize = _workingPosition.CellDecorators.Where(cd => cd.Type == DecoratorType.BorderSize &&
                                                                            cd.Column == _myBoard.SelectedCell.Location.Column &&
                                                                            cd.Traverse == _myBoard.SelectedCell.Location.Traverse).FirstOrDefault();
            CellDecorator decDash = _workingPosition.CellDecorators.Where(cd => cd.Type == DecoratorType.BorderStyle &&
                                                                            cd.Column == _myBoard.SelectedCell.Location.Column &&
                                                                            cd.Traverse == _myBoard.SelectedCell.Location.Traverse).FirstOrDefault();
            if (decColor != null)
            {
                // Colours are stored as HTML strings; for example, an unnamed ARGB colour of
                // 255,0,0 becomes "#FF0000", while a known named colour is stored by its name.
                decColor.Value = ColorTranslator.ToHtml(Settings.Default.CellDecoratorsBorderColor);
            }
            else
            {
                decColor = new CellDecorator{
                    Column = _myBoard.SelectedCell.Location.Column,
                            Traverse = _myBoard.SelectedCell.Location.Traverse,
                            Type = DecoratorType.BorderColor,
                            Value = ColorTranslator.ToHtml(Settings.Default.CellDecoratorsBorderColor),
                };
                _workingPosition.CellDecorators.Add(decColor);
            }
            if(decSize != null)
            {
                decSize.Value = Settings.Default.CellDecoratorsBorderSize.ToString();
            }
            else
            {
                decSize = new CellDecorator{
                    Column = _myBoard.SelectedCell.Location.Column,
                            Traverse = _myBoard.SelectedCell.Location.Traverse,
                            Type = DecoratorType.BorderSize,
                            Value = Settings.Default.CellDecoratorsBorderSize.ToString(),
                };
                _workingPosition.CellDecorators.Add(decSize);
            }

            if(decDash != null)
            {
                // The dash style is always reset to Solid, stored as the enum name "Solid".
                decDash.Value = Enum.GetName(typeof(DashStyle),DashStyle.Solid);
            }
            else
            {
                decDash = new CellDecorator{
                    Column = _myBoard.SelectedCell.Location.Column,
                            Traverse = _myBoard.SelectedCell.Location.Traverse,
                            Type = DecoratorType.BorderStyle,
                            Value = Enum.GetName(typeof(DashStyle),DashStyle.Solid),
                };
                _workingPosition.CellDecorators.Add(decDash);
            }

            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;

        }

        /// <summary>
        /// Sets the selected cell's fill from the configured fill colour, updating an existing
        /// BackColor decorator or adding one, then reloads board settings and redraws.
        /// </summary>
        private void btnDecoratorColorFill_ButtonClick(object sender, EventArgs e)
        {
            if(_myBoard.SelectedCell == null)
            {
                return;
            }
            if(_workingPosition.CellDecorators == null)
            {
                _workingPosition.CellDecorators = new List<CellDecorator>();
            }
            CellDecorator decColor = _workingPosition.CellDecorators.Where(cd => cd.Type == DecoratorType.BackColor &&
                                                                            cd.Column == _myBoard.SelectedCell.Location.Column &&
                                                                            cd.Traverse == _myBoard.SelectedCell.Location.Traverse).FirstOrDefault();
 
            if (decColor != null)
            {
                decColor.Value = ColorTranslator.ToHtml(Settings.Default.CellDecoratorsFillColor);
            }
            else
            {
                decColor = new CellDecorator{
                    Column = _myBoard.SelectedCell.Location.Column,
                            Traverse = _myBoard.SelectedCell.Location.Traverse,
                            Type = DecoratorType.BackColor,
                            Value = ColorTranslator.ToHtml(Settings.Default.CellDecoratorsFillColor),
                };
                _workingPosition.CellDecorators.Add(decColor);
            }

            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;
        }
    }
}
