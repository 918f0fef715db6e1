/*
 * Handles the main form's board editing, context menu, toolbar and menu events for a chess
 * diagram, working on the shared `_workingPosition` model and the `_myBoard` renderer. Most edits
 * follow the same order: change the piece or problem data in `_workingPosition`, set `HasChanged`,
 * call `ReloadBoardSettings`, then rebuild `PictureBoard.Image` from `GetCompleteBoard`. Drag and
 * drop connects two sources: palette picture boxes, which build a new piece, and pieces already on
 * the board, which record their start cell in `_dragmovestartingcell`. The `_isinteractive` flag
 * separates user edits from programmatic control updates, so that filling controls does not write
 * back into the position or mark it changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.GuiSpec;
using ScacchiPainter.Properties;
using System.Text;
using System.Drawing.Drawing2D;
using ScacchiPainter.Core.GDI;
using System.Drawing.Imaging;
using System.Linq;
using ScacchiPainter.Printing;
using ScacchiPainter.Resources;

namespace ScacchiPainter
{
    public partial class MainForm : Form
    {
        #region "inizializzazione dei gruppi di eventi"
        /// <summary>
        /// questa procedura inizializza i gruppi di eventi
        /// </summary>
        private void InitPictureBoard()
        {
            // The drag cursor is a child of the board, so its `Location` is in board client
            // coordinates. It stays hidden until a drag passes over the board.
            PictureBoard.AllowDrop = true;
            PictureBoard.Controls.Add(_myCursor);
            _myCursor.BackColor = Color.Transparent;
            _myCursor.Visible = false;

            splitContainer.SplitterMoved += splitContainer1_SplitterMoved;
            PictureBoard.DragEnter += pictureBox1_DragEnter;
            PictureBoard.DragDrop += pictureBox1_DragDrop;
            PictureBoard.MouseUp += pictureBox1_MouseUp;
            PictureBoard.DragLeave += pictureBox1_DragLeave;
            PictureBoard.DragOver += pictureBox1_DragOver;
            PictureBoard.MouseLeave += pictureBox1_MouseLeave;
            PictureBoard.MouseHover += pictureBox1_MouseHover;
            PictureBoard.MouseMove += pictureBox1_MouseMove;
            PictureBoard.MouseDown += pictureBox1_MouseDown;
        }

        private void InitForm()
        {
            MouseLeave += MainForm_MouseLeave;
            FormClosed += MainForm_FormClosed;
        }

        private void InitMenuEvents()
        {
            // Several menu items and toolbar buttons share one handler. `Save` and `Stampa` tell
            // their senders apart by control name, so renaming these controls changes their
            // behaviour.
            openToolStripButton.Click += Open;
            openToolStripMenuItem.Click += Open;
            quitToolStripMenuItem.Click += Quit;
            copyAsNotationToolStripMenuItem.Click += CopyAsNotation;
            copyAsNotationToolStripMenuItem1.Click += CopyAsNotation;
            copyAsPictureToolStripMenuItem.Click += CopyAsPicture;
            copyAsPictureToolStripMenuItem1.Click += CopyAsPicture;
            pasteDiagramToolStripMenuItem.Click += pasteDiagramToolStripMenuItem_Click;
            saveToolStripButton.Click += Save;
            saveAsToolStripMenuItem.Click += Save;
            newFileToolStripMenuItem.Click += Nuovo;
            newToolStripButton.Click += Nuovo;
            helpToolStripButton.Click += aiuto;
            cmbPieceLooks.SelectedIndexChanged += cmbPieceLooks_SelectedIndexChanged;
            printCurrentToolStripButton.Click += Stampa;
            printCurrentToolStripMenuItem.Click += Stampa;
            btnAddClone.Click += btnAddClone_Click;
            btnReloadSavedPosition.Click += btnReloadSavedPosition_Click;
            exportPositionToolStripMenuItem.Click += exportPositionToolStripMenuItem_Click;
            btnWhiteColor.Click += btnWhiteColor_Click;
            btnBlackColor.Click += btnBlackColor_Click;
            configurationToolStripMenuItem.Click += configurationToolStripMenuItem_Click;
        }
        #endregion

        #region "Eventi generali"
        private void Control_GotFocus(object sender, EventArgs e)
        {
            // Remembers which control last took focus, for use by other parts of the form.
            _currentActiveControl = sender;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            lblDetails.Text = "";
            pnlDetails.Visible = true;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Data is saved on exit only when the user setting asks for it.
            if (ScacchiPainter.Properties.Settings.Default.SaveLastDataOnExit)
            {
                SaveDataOnExit();
            }
        }

        private void SetTitle()
        {
            Text = string.Format("Scacchi Painter [{0}]", _currentFileName);
        }

        private void btnBlackColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the stored colour. The setting and the board change only when
            // the user confirms with OK.
            var cd = new ColorDialog {Color = ScacchiPainter.Properties.Settings.Default.BlackColor};
            if (cd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ScacchiPainter.Properties.Settings.Default.BlackColor = cd.Color;
            SetBlackColor(cd.Color);
        }

        private void btnWhiteColor_Click(object sender, EventArgs e)
        {
            var cd = new ColorDialog {Color = ScacchiPainter.Properties.Settings.Default.WhiteColor};
            if (cd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ScacchiPainter.Properties.Settings.Default.WhiteColor = cd.Color;
            SetWhiteColor(cd.Color);
        }

        private void SetBlackColor(Color color)
        {
            btnBlackColor.BackColor = color;
            // During first execution only the button swatch is updated. The board and position are
            // left untouched and are not redrawn.
            if (_isfirstexec)
            {
                return;
            }

            _myBoard.BlackCellsColor = color;
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }

        private void SetWhiteColor(Color color)
        {
            btnWhiteColor.BackColor = color;
            if (_isfirstexec)
            {
                return;
            }

            _myBoard.WhiteCellsColor = color;
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }

        private void txtData_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic updates of the date control are ignored, so loading a position does not
            // mark it as changed.
            if (!_isinteractive) return;

            _workingPosition.Date = txtData.Value;
            HasChanged = true;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, for example while the list is being
            // cleared or refilled.
            if (cmbType.SelectedIndex < 0)
            {
                return;
            }

            ProblemTypeInfo.DetailedProblemType tipo = (ProblemTypeInfo.DetailedProblemType) (cmbType.SelectedItem);

            if (tipo.Type==ProblemStipulationsType.Other)
            {
                txtDescStipulation.Enabled = true;
                // The custom description is cleared only for a user choice, so loading a position
                // keeps its stored text.
                if (_isinteractive)
                {
                    _workingPosition.ProblemInfo.OtherTypeDesc = "";
                }

            }
            else
            {
                // Interactivity is turned off while the fixed short description is written.
                // Otherwise `txtDescStipulation_TextChanged` would copy that text into
                // `OtherTypeDesc` and set `HasChanged`. The previous value is restored rather than
                // forced to true.
                bool saved = _isinteractive;
                _isinteractive = false;

                txtDescStipulation.Text = tipo.ShortDesc;
                txtDescStipulation.Enabled = false;

                _isinteractive = saved;
            }

            if (_isinteractive)
            {
                _workingPosition.ProblemInfo.StipulationType = tipo.Type;
            }

            if (_isinteractive)
            {
                HasChanged = true;
            }
        }

        private void txtMoves_TextChanged(object sender, EventArgs e)
        {
            if (_isinteractive)
            {
                // Commas are turned into dots and parsed with the invariant culture, so "2,5" and
                // "2.5" both give 2.5. Text that cannot be parsed leaves the value at 0, and that
                // 0 is stored.
                decimal mosse = 0; 
                try
                {
                    mosse = Convert.ToDecimal(txtMoves.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {

                }
                _workingPosition.ProblemInfo.Moves = mosse;
                HasChanged = true;
            }
        }

        private void txtDescStipulation_TextChanged(object sender, EventArgs e)
        {
            if (_isinteractive)
            {
                _workingPosition.ProblemInfo.OtherTypeDesc = txtDescStipulation.Text;
                HasChanged = true;
            }
        }

        private void StipObj_Changed(object sender, EventArgs e)
        {
            if (_isinteractive)
            {
                // Each radio button is checked in turn, so the objective follows whichever one is
                // checked now. If neither is checked, the previous objective is kept.
                if (rdbMate.Checked)
                {
                    _workingPosition.ProblemInfo.StipulationObjective = ProblemStipulationsObjective.Mate;
                }

                if (rdbStalemate.Checked)
                {
                    _workingPosition.ProblemInfo.StipulationObjective = ProblemStipulationsObjective.Stalemate;
                }

                // Interactivity is briefly turned off so that rewriting the description box does
                // not re-enter `txtDescStipulation_TextChanged`. This block runs only when
                // `_isinteractive` was true, so setting it back to true restores it.
                _isinteractive = false;
                txtDescStipulation.Text = _workingPosition.ProblemInfo.OtherTypeDesc;
                _isinteractive = true;

                HasChanged = true;
            }
        }

        private void setrotation_Click(object sender, EventArgs e)
        {
            // The clicked item's `Tag` must hold a `PieceRotation`. The piece at the selected cell
            // is assumed to exist, because this menu entry is shown only for an occupied cell.
            PieceRotation rot = (PieceRotation)((ToolStripMenuItem)sender).Tag;
            
            _workingPosition.GetPieceAtPosition(_myBoard.SelectedCell.Location).Rotation = rot;
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            HasChanged = true;

        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!_isfirstexec)
            {
                // The width is read before the board is redrawn. Applying it to both height and
                // width keeps the board square, and `Zoom` scales the new image into it.
                int width = PictureBoard.Width;

                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
                PictureBoard.SizeMode = PictureBoxSizeMode.Zoom;

                PictureBoard.Height = width;
                PictureBoard.Width = width;
            }

            // The splitter distance is stored and persisted on every move, including during first
            // execution.
            ScacchiPainter.Properties.Settings.Default.SplitterStartUpDistance = splitContainer.SplitterDistance;
            SettingManager.SalvaImpostazioni();
        }

        private void txtPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key that is not a digit, Enter or Backspace is replaced by the null character,
            // which suppresses it. So the box accepts only digits.
            if (!(char.IsDigit(e.KeyChar)) & e.KeyChar != (char)Keys.Enter & e.KeyChar != (char)Keys.Back)
            {
                e.KeyChar = new char();
            }
            // `&` binds tighter than `&&`, so `RequestSave` is asked only after Enter was pressed
            // and the text parsed as an integer. The jump happens only when that save prompt
            // returns OK.
            if (e.KeyChar == (char)Keys.Enter & int.TryParse(txtPosition.Text, out int posizione) && RequestSave() == DialogResult.OK)
            {
                JumpToPosition(posizione);
            }
        }
        #endregion
        #region "contextmenu"

        private void LoadAttributi()
        {
            // One submenu item is built per `PieceAttributes` value, captioned with the enum name.
            // Its `Tag` holds the value that `setattr_Click` applies and `CheckContextFairy`
            // compares. `CheckOnClick` is false, so check marks are set only by
            // `CheckContextFairy`.
            foreach (PieceAttributes att in Enum.GetValues(typeof(PieceAttributes)))
            {
                KeyValuePair<PieceAttributes, String> attribute = new KeyValuePair<PieceAttributes, string>(att, Enum.GetName(typeof(PieceAttributes), att));
                ToolStripMenuItem mnu = new ToolStripMenuItem(attribute.Value) { Tag = att, CheckOnClick = false };
                mnu.Click += setattr_Click;
                selectConditionToolStripMenuItem.DropDownItems.Add(mnu);
            }

        }

        private void setattr_Click(object sender, EventArgs e)
        {
            // The selected cell must hold a piece, which the right-click menu ensures by showing
            // this entry only for occupied cells.
            _workingPosition.GetPieceAtPosition(_myBoard.SelectedCell.Location).FairyAttribute = (PieceAttributes)((ToolStripMenuItem)sender).Tag;
            HasChanged = true;
            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The piece is removed only when a cell is selected. The board is then redrawn and the
            // piece count in the data changes.
            if (_myBoard.SelectedCell != null)
            {
                _workingPosition.RemovePieceAtPosition(_myBoard.SelectedCell.Location);
                HasChanged = true;
                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            }
        }

        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Closing the cell menu clears any recorded drag start, so a later drop is not treated
            // as a move from that cell.
            _dragmovestartingcell = null;
        }

        private void selectPieceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Piece piece = _workingPosition.GetPieceAtPosition(_myBoard.SelectedCell.Location);
            // The dialog starts from the piece's current fairy type and parameters, and they are
            // written back only on OK. The form is disposed whichever way it closes.
            frmManageFairyPiece frm = new frmManageFairyPiece(piece.FairyType, piece.FairyParms);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                FairyPieceInfo info = frm.InfoPezzo;
                piece.FairyType = info.Codice;
                piece.FairyParms = frm.Params;
                HasChanged = true;
                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
            }
            frm.Dispose();
        }

        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPieceColor(PieceColors.White);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPieceColor(PieceColors.Black);
        }

        private void neutralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPieceColor(PieceColors.Both);
        }

        private void SetPieceColor(PieceColors colore)
        {
            // Shared by the white, black and neutral menu items. It recolours the piece at the
            // selected cell and redraws the board.
            _workingPosition.GetPieceAtPosition(_myBoard.SelectedCell.Location).Color = colore;
            HasChanged = true;
            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }
        #endregion

        #region "tavolo"

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press starts a drag, and only from an occupied cell. The palette picture
            // box that matches the piece is used as the drag source. The dragged data is the
            // `Piece` object from the position itself, so a move changes that object in place.
            if (e.Button == MouseButtons.Left)
            {
                CellLocation cella = ConvertToCellLocation(e.X, e.Y);
                if (cella != null)
                {
                    if (_workingPosition.GetPieceAtPosition(cella)!=null)
                    {
                        Piece p = _workingPosition.GetPieceAtPosition(cella);
                        PictureBox pb = GetPictureboxForPiece(p);
                        // The start cell is recorded even when no palette image is found and no
                        // drag starts. `pictureBox1_DragDrop` uses a non-null value to tell board
                        // moves from palette drops.
                        _dragmovestartingcell = cella;
                        if (pb != null)
                        {
                            pb.DoDragDrop(p, DragDropEffects.Move);
                        }
                    }
                }
            }
        }

        private PictureBox GetPictureboxForPiece(Piece piece)
        {
            int index;
            
            // Empty pieces have no palette image.
            if (piece.Type == PieceTypes.None)
            {
                return null;
            }

            // The palette index comes from the numeric enum values: type + (color - 1) * 10 -
            // color. For example, type 3 with color 1 gives 3 + 0 - 1 = 2, and type 3 with color 2
            // gives 3 + 10 - 2 = 11. A negative result returns null.
            index = (int)piece.Type + ((int)piece.Color - 1) * 10 - (int)piece.Color;
            if (index<0)
            {
                return null;
            }
            
            // An index beyond the palette's control count throws, and the exception is turned into
            // a null result.
            try
            {
                return (PictureBox)flwImages.Controls[index];
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Piece GetPieceForPictureBox(PictureBox pic)
        {
            // The placeholder location A1 is overwritten by `pictureBox1_DragDrop` when the piece
            // is dropped.
            Piece toreturn = new Piece(PieceTypes.None, PieceColors.White, CellColumns.ColA, CellRows.Row1);

            // The palette tag is expected as "color_type" in numeric enum values. For example,
            // "1_3" gives color 1 and type 3. Any tag that does not split into exactly two parts
            // yields null.
            string[] info = pic.Tag.ToString().Split('_');
            if (info.Length!=2)
            {
                return null;
            }

            int colore = Convert.ToInt32(info[0]);
            int tipo = Convert.ToInt32(info[1]);

            toreturn.Type = (PieceTypes)tipo;
            toreturn.Color = (PieceColors) colore;
            // The new piece takes its rotation from the current rotation combo box selection,
            // which must be a `KeyValuePair` of rotation and caption.
            KeyValuePair<PieceRotation, String> item= (KeyValuePair<PieceRotation, String>)(cmbRotation.SelectedItem);
            toreturn.Rotation = item.Key;

            return toreturn;
        }
        
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hovered square in upper case in the details label, followed by the piece's
            // description when the square is occupied. The label keeps its last text when the
            // pointer is over the margin.
            CellLocation cella = this.ConvertToCellLocation(e.X, e.Y);
            Piece p = _workingPosition.GetPieceAtPosition(cella);
            string fairy = "";
            if ((p != null))
            {
                fairy = " -> " + p.ToString(true);
            }

            if ((cella != null))
            {
                lblDetails.Text = string.Format("{0} {1}", cella.ToShortString().ToUpper(), fairy);
            }
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBox1_DragOver(object sender, DragEventArgs e)
        {
            // Drag events report screen coordinates, so the point is converted to board client
            // coordinates before the cell lookup.
            Point puntopictureboard = PictureBoard.PointToClient(new Point(e.X, e.Y));
            CellLocation cella = this.ConvertToCellLocation(puntopictureboard.X, puntopictureboard.Y);

            Piece p = _workingPosition.GetPieceAtPosition(cella);
            string fairy = "";
            if ((p != null))
            {
                fairy = " -> " + p.ToString(true);
            }

            if ((cella != null))
            {
                lblDetails.Text = string.Format("{0} {1}", cella.ToShortString().ToUpper(), fairy);
            }

            // The floating cursor is shown only when the dragged data is a `Piece` with a palette
            // image. It copies that image and its size.
            var pic = e.Data.GetDataPresent(typeof(Piece)) ? GetPictureboxForPiece((Piece)e.Data.GetData(typeof(Piece))) : null;
            if (pic != null)
            {
                _myCursor.Visible = true;

                // The 15-pixel offset is applied in screen coordinates before conversion, placing
                // the image up and to the left of the pointer.
                puntopictureboard = PictureBoard.PointToClient(new Point(e.X - 15, e.Y - 15));
                _myCursor.Location = puntopictureboard;
                _myCursor.Height = pic.Image.Height;
                _myCursor.Width = pic.Image.Width;
                _myCursor.Image = pic.Image;
            }
        }

        private void pictureBox1_DragLeave(object sender, EventArgs e)
        {
            _myCursor.Visible = false;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases outside the 8x8 grid, such as on the margin, are ignored. In that case the
            // piece count is not refreshed and the drag cursor is not hidden.
            CellLocation cella = ConvertToCellLocation(e.X, e.Y);
            if (cella==null)
            {
                return;
            }
            
            bool redraw = false;
            
            switch (e.Button)
            {
                case MouseButtons.Left:
                    _myBoard.SelectCell(cella);
                    redraw = true;
                    break;
                
                // A middle click selects the cell and clears it in one step.
                case MouseButtons.Middle:
                    _myBoard.SelectCell(cella);
                    _workingPosition.RemovePieceAtPosition(cella);
                    HasChanged = true;
                    redraw = true;
                    break;
                case MouseButtons.Right:
                    _myBoard.SelectCell(cella);

                    // If the first `SelectCell` call leaves no cell selected, it is called again
                    // so the menu can open on that cell.
                    if (_myBoard.SelectedCell==null)
                    {
                        _myBoard.SelectCell(cella);
                    }

                    ReloadBoardSettings();
                    PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);

                    if (_myBoard.SelectedCell!=null)
                    {
                        // All piece-specific entries are hidden first and shown again only when
                        // the cell holds a piece. So an empty cell's menu lacks delete, fairy,
                        // colour and rotation.
                        deleteToolStripMenuItem.Visible = false;
                        fairyToolStripMenuItem.Visible = false;
                        setColorToolStripMenuItem.Visible = false;
                        setRotationToolStripMenuItem.Visible = false;

                        Piece pezzo = _workingPosition.GetPieceAtPosition(cella);
                        if (pezzo  != null)
                        {
                            deleteToolStripMenuItem.Visible = true;
                            fairyToolStripMenuItem.Visible = true;
                            setColorToolStripMenuItem.Visible = true;
                            setRotationToolStripMenuItem.Visible = true;
                            CheckContextFairy(pezzo.FairyAttribute);
                            CheckContextRotation(pezzo.Rotation);
                        }

                        // The menu opens at the screen position of the mouse cursor, not at the
                        // click point in board coordinates.
                        cellComposingMenu.Show(Cursor.Position);
                    } 
                    break;
                case MouseButtons.None:
                    break;
                case MouseButtons.XButton1:
                    break;
                case MouseButtons.XButton2:
                    break;
            }

            if (redraw)
            {
                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(this._workingPosition);
            }

            // The count reads white + black, with the neutral count appended only when it is above
            // zero. For example, 5 white, 3 black and 1 neutral gives "5+3+1", and with no neutral
            // pieces it gives "5+3".
            txtPieces.Text = _workingPosition.WhitePiecesCount + "+" + _workingPosition.BlackPiecesCount;
            if (_workingPosition.NeutralPieces > 0)
            {
                txtPieces.Text += "+" + _workingPosition.NeutralPieces;
            }

            _myCursor.Visible = false;
        }

        private void CheckContextRotation(PieceRotation pieceRotation)
        {
            foreach (ToolStripMenuItem submnu in setRotationToolStripMenuItem.DropDownItems)
            {
                // Assumes every submenu item carries a `PieceRotation` in its `Tag`. Exactly the
                // matching item ends up checked.
                submnu.Checked = ((PieceRotation)submnu.Tag) == pieceRotation;
            }
        }

        private void CheckContextFairy(PieceAttributes pieceAttribute)
        {
            foreach (ToolStripMenuItem submnu in selectConditionToolStripMenuItem.DropDownItems)
            {
                submnu.Checked = ((PieceAttributes)submnu.Tag) == pieceAttribute;
            }
        }

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            _myCursor.Visible = false;
            if (e.Data.GetDataPresent(typeof(Piece)))
            {
                // Palette drops carry a fresh piece. Board drags carry the existing piece object
                // from the position.
                Piece pezzo = (Piece)e.Data.GetData(typeof(Piece));

                Point puntopictureboard = PictureBoard.PointToClient(new Point(e.X, e.Y));
                var bloccorappresentazione = ConvertToCellLocation(puntopictureboard.X, puntopictureboard.Y);

                //Se non trovo la cella, non proseguo
                if (bloccorappresentazione == null)
                {
                    return;
                }
                
                //devo settare la posizione del pezzo solo se non proviene da un 
                //altro blocco di rappresentazione all'interno del form
                if (_dragmovestartingcell == null)
                {
                    pezzo.Location = bloccorappresentazione;
                    _workingPosition.AddPiece(pezzo);
                }else
                {
                    GuiOperation operation = GuiOperation.Move;
                    //VERIFICO PER LA MODIFICA DEL DRAGGING
                    if (e.KeyState == 0)
                    {
                        switch (ModifierKeys)
                        {
                            case Keys.Control:
                                operation = GuiOperation.Copy;
                                break;
                            case Keys.Control | Keys.Shift:
                                operation = GuiOperation.Swap;
                                break;
                        }
                    }
                    else
                    {
                        switch (e.KeyState)
                        {
                            // In `DragEventArgs.KeyState`, 8 is the Ctrl bit and 4 the Shift bit.
                            // So 8 means Ctrl (copy) and 12 means Ctrl+Shift (swap). Other
                            // combinations, such as Shift alone, keep Move.
                            case 8:
                                operation = GuiOperation.Copy;
                                break;
                            case 12:
                                operation = GuiOperation.Swap;
                                break;
                        }
                    }

                    switch (operation)
                    {
                        case GuiOperation.Move:
                            // Dropping on the start square changes nothing. Otherwise any piece on
                            // the target is removed first, then the dragged piece is relocated in
                            // place, so the target never holds two pieces.
                            if (!pezzo.Location.IsSameLocationOf(bloccorappresentazione))
                            {
                                _workingPosition.RemovePieceAtPosition(bloccorappresentazione);
                                pezzo.Location = bloccorappresentazione;
                            }
                            break;

                        case GuiOperation.Copy:
                            // The copy is a new piece at the target built from the source's type,
                            // colour, rotation, fairy type and fairy attribute. The source stays
                            // where it was.
                            Piece clonepiece = new Piece(pezzo.Type, pezzo.Color, bloccorappresentazione.Column, bloccorappresentazione.Traverse, pezzo.Rotation, pezzo.FairyType, pezzo.FairyAttribute);
                            _workingPosition.AddPiece(clonepiece);
                            break;

                        case GuiOperation.Swap:
                            Piece targetPiece = _workingPosition.GetPieceAtPosition(bloccorappresentazione);
                            // Swapping onto an empty square is handled as a plain move. Otherwise
                            // the two pieces exchange squares.
                            if (targetPiece == null) _workingPosition.MovePiece(pezzo, bloccorappresentazione);
                            else _workingPosition.SwapPiece(pezzo, targetPiece);
                            break;
                    }
                }

                // The drop square becomes the selection, and the board and piece count are
                // refreshed. The drag start is cleared last so the next drag starts clean.
                _myBoard.SelectCell(bloccorappresentazione);
                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);

                txtPieces.Text = _workingPosition.WhitePiecesCount + "+" + _workingPosition.BlackPiecesCount;
                if (_workingPosition.NeutralPieces > 0)
                {
                    txtPieces.Text += "+" + _workingPosition.NeutralPieces;
                }

                _dragmovestartingcell = null;

                HasChanged= true;
            }
        }

        private CellLocation ConvertToCellLocation(int x, int y)
        {
            // The margin defaults to 1 pixel. With a visible border it is a percentage of the
            // board width: a 400-pixel board with `Thick` 5 gives 400 / 100 * 5 = 20 pixels.
            int margine = 1;
            //In caso la scacchiera abbia il bordo visibile
            if (_myBoard.MarginStyle.Visible)
            {
                margine = Convert.ToInt32(PictureBoard.Size.Width / (float)100 * _myBoard.MarginStyle.Thick);
            }

            // Points on or inside the margin on any side map to no cell.
            if (x <= margine) return null;
            if (y <= margine) return null;

            if (x >= PictureBoard.Size.Width - margine) return null;
            if (y >= PictureBoard.Size.Height - margine) return null;

            Size area = new Size(PictureBoard.Size.Width - 2 * margine, PictureBoard.Size.Height - 2 * margine);

            x -= margine;
            y -= margine;
        
            // Cell sizes use integer division of the inner area. With a 360-pixel area each cell
            // is 45 pixels, so x = 110 becomes 90 after the margin shift and falls in column 2.
            // Leftover pixels at the far edge can give index 8, which the range checks below
            // reject.
            int altcell = area.Height / 8;
            int largcell = area.Width / 8;
            
            int rest;
            int colonna = Math.DivRem(x, largcell, out rest);
            int rest0;
            int riga = Math.DivRem(y, altcell, out rest0);

            if (colonna < 0 || colonna > 7) return null;
            if (riga < 0 || riga > 7) return null;

            // Column and row indexes are cast straight to the enums, so index 0 is the left column
            // and the top pixel row of the image.
            return new CellLocation((CellColumns) colonna, (CellRows) riga);
        }

        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Every drop effect is accepted, so both palette drags (`All`) and board drags
            // (`Move`) are allowed onto the board.
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// viene generato al click sul controllo immagine nella palette di scelta dei pezzi
        /// </summary>
        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press builds a new piece from the palette tag. Clearing `_dragmovestartingcell`
            // makes the drop add a piece rather than move one.
            PictureBox pictureBox = (PictureBox)sender;

            Piece pezzo = GetPieceForPictureBox(pictureBox);

            _dragmovestartingcell = null;
            pictureBox.DoDragDrop(pezzo, DragDropEffects.All);
        }
        #endregion

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings are reloaded whether the dialog was confirmed or cancelled: the notation
            // from the stored setting, then board and interface settings, and finally the board
            // image.
            FrmConfig f = new FrmConfig();
            f.ShowDialog();
            Notazione = new DefaultNotations(ScacchiPainter.Properties.Settings.Default.PiecesNotation);
            ReloadBoardSettings();
            ReloadUserInterfaceSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }

        #region "toolbar e menu principale"
        private void Quit(object sender, EventArgs e)
        {
            // Closing is abandoned when the save prompt returns Cancel or Abort. Any other answer
            // closes the form.
            var dr = RequestSave();
            if (dr == DialogResult.Cancel || dr == DialogResult.Abort)
            {
                return;
            }

            Close();
        }

        private void Open(object sender, EventArgs e)
        {
            this.OpenFile(false);
        }

        private void Save(object sender, EventArgs e)
        {
            try
            {
                // Only the menu item named `saveAsToolStripMenuItem` passes true. A toolbar button
                // sender fails the cast to `ToolStripMenuItem`, so control reaches the catch
                // block, which saves with false.
                this.SaveAll((((ToolStripMenuItem)sender).Name == "saveAsToolStripMenuItem"));
            }
            catch (Exception)
            {
                this.SaveAll(false);
            }
        }

        private void exportPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On-screen descriptions are copied into the working position before export, so the
            // exported data includes unsaved text edits.
            ApplyDescriptionsToWorkBoard();
            Export(this._workingPosition);
        }
        #endregion

        #region "Stampa"

        private void Stampa(object sender, EventArgs e)
        {

            var senderType = sender.GetType();

            // The sender is matched first by its type name and then by control name. Senders whose
            // name matches no case do nothing.
            if (senderType.Name == typeof(ToolStripButton).Name)
            {
                switch (((ToolStripButton)sender).Name)
                {
                    case "printAllToolStripButton":
                        Pdf.PrintAllPosition(_myDbPositions, _myBoard);
                        break;
                    case "printCurrentToolStripButton":
                        // The current position is printed only when the index lies inside the
                        // list. For example, with a count of 3, index 2 prints and index 3 does
                        // not. It is wrapped in a new one-element collection so the same print
                        // routine can be used.
                        if (_myDbPositions != null && _myDbPositions.Count >= _currentPositionIndex + 1)
                        {
                            var mydp = new DatabasePositions();
                            mydp.Add(_myDbPositions[_currentPositionIndex]);
                            Pdf.PrintAllPosition(mydp, _myBoard);
                        }
                        break;
                }


            }

            if (senderType.Name == typeof(ToolStripMenuItem).Name)
            {
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "printAllToolStripMenuItem":
                        Pdf.PrintAllPosition(_myDbPositions, _myBoard);
                        break;
                    case "printCurrentToolStripMenuItem":
                        if (_myDbPositions != null && _myDbPositions.Count >= _currentPositionIndex + 1)
                        {
                            var mydp = new DatabasePositions();
                            mydp.Add(_myDbPositions[_currentPositionIndex]);
                            Pdf.PrintAllPosition(mydp, _myBoard);
                        }
                        break;
                }
            }



        }
        #endregion

        private void recentFile_Click(object sender, EventArgs e)
        {
            var f = (ToolStripMenuItem)sender;
            // Each recent-file item stores its file path in `Tag`.
            this.OpenFile(f.Tag.ToString(), false);
        }

        private void aiuto(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(GlobalResource.ResourceManager.GetString("HelpNotAvailable"));
        }

        private void cmbPieceLooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen look is stored before the palette is reloaded and before the board's look
            // is set. The board is then redrawn and the settings persisted.
            ScacchiPainter.Properties.Settings.Default.PieceLook = (string)cmbPieceLooks.SelectedItem;
            this.CaricaPezzi();
            _myBoard.PieceLookName = (string)cmbPieceLooks.SelectedItem;
            ReloadBoardSettings();
            PictureBoard.Image = _myBoard.GetCompleteBoard(this._workingPosition);
            SettingManager.SalvaImpostazioni();
        }

        private void fontsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The dialog starts from the stored solution font. The new font is applied and saved
            // only on OK.
            FontDialog fd = new FontDialog
            {
                Font = ScacchiPainter.Properties.Settings.Default.SolutionFont
            };
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtSolution.Font = fd.Font;
            ScacchiPainter.Properties.Settings.Default.SolutionFont = fd.Font;
            SettingManager.SalvaImpostazioni();
        }

        private void problemSolverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigSolverProgram c = new ConfigSolverProgram();
            c.ShowDialog();
        }

        private void importPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenFile(true);
        }

        private void btnReloadSavedPosition_Click(object sender, EventArgs e)
        {
            // Reloads the position, refreshes the title, then clears `HasChanged` so the reloaded
            // data counts as unmodified.
            this.LoadPosition();
            this.SetTitle();
            HasChanged = false;
        }
    }
}
