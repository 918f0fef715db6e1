/*
 * Connects the main form's menus, buttons and fields to a database of chess problem positions.
 * Positions are created, opened, appended, saved or exported, and the user can step through them,
 * copy them to the clipboard and edit their composer lists. Each position is loaded by cloning the
 * stored entry into _workingPosition and filling the controls from it. SaveAll writes the control
 * values back into that clone and stores it at _currentPositionIndex. The _haschanged flag and
 * RequestSave guard every step that would discard edits, and _isinteractive stays false while the
 * controls are being repopulated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;
using ScacchiPainter.Printing;
using ScacchiPainter.Resources;
using ScacchiPainter.Properties;
using System.Runtime.InteropServices;
using DIB = System.Drawing.Imaging.DIB;
using System.Text;

namespace ScacchiPainter
{
	public partial class MainForm : Form
	{

		#region Main_Tasks_Menu






		#region Copy/Paste

		private void CopyAsPicture(object sender, EventArgs e)
		{
			// Settings are reloaded first so the rendered bitmap reflects the current colours and
			// piece look.
			ReloadBoardSettings();

			DataObject iData = new DataObject(DataFormats.Bitmap, _myBoard.GetCompleteBoard(_workingPosition));

			var ms = new MemoryStream();
			// The DIB and HTML formats are built from the image already shown in the picture box,
			// not from the bitmap rendered just above.
			PictureBoard.Image.Save(ms, ImageFormat.Bmp);

			var dib = new DIB(ms);
			iData.SetData(DataFormats.Dib, dib.MyStream);
			// The HTML format carries an image tag whose query string is the position's notation,
			// so HTML-aware targets receive a link to a rendered diagram.
			iData.SetData(DataFormats.Html, "<img src=\"http://www.diagrams.example/generatediagram.aspx?diagcode=" + _workingPosition.GetNotation(NotationTypes.AccademiaDelProblema) + "\" />");
			// Passing true keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject(iData, true);
		}

		private void CopyAsNotation(object sender, EventArgs e)
		{
			var notation = _workingPosition.GetNotation(NotationTypes.AccademiaDelProblema);

			var iData = new DataObject();
			iData.SetData(DataFormats.Text, notation);
			iData.SetData(DataFormats.UnicodeText, notation);
			iData.SetData(DataFormats.OemText, notation);

			// The clipboard call retries 3 times, 100 ms apart, if the clipboard is busy.
			Clipboard.SetDataObject(iData, true, 3, 100);
		}

		private void pasteDiagramToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsText())
			{
				string diagram = Clipboard.GetText();

				// Text is treated as a board only when it splits into exactly 8 slash-separated
				// parts, which means 7 slashes as in a FEN piece field; any other text is pasted
				// into the focused control.
				if (diagram.Split(new char[] { '/' }).Length == 8)
				{
					_workingPosition.LoadPiecesByFen(diagram.Trim());
					ReloadBoardSettings();
					PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
					// The piece count reads white+black, with +neutral added only when there are
					// neutral pieces; for example 5+3 or 5+3+1.
					txtPieces.Text = _workingPosition.WhitePiecesCount + "+" + _workingPosition.BlackPiecesCount + (_workingPosition.NeutralPieces > 0 ? "+" + _workingPosition.NeutralPieces : "");
					lblFEN.Text = _workingPosition.GetNotation(NotationTypes.AccademiaDelProblema);
					HasChanged = true;
				}
				else
				{
					if (_currentActiveControl == null) return;

					// The checks compare exact types, so a control derived from these classes
					// receives nothing.
					if (_currentActiveControl.GetType() == typeof(TextBox)) ((TextBox)_currentActiveControl).Paste();
					if (_currentActiveControl.GetType() == typeof(RichTextBox)) ((RichTextBox)_currentActiveControl).Paste();
					if (_currentActiveControl.GetType() == typeof(ComboBox)) ((ComboBox)_currentActiveControl).SelectedText = diagram;
				}
			}
		}

		#endregion

		#region Loading Pieces

		private void LoadRecentFiles()
		{
			recentToolStripMenuItem.DropDownItems.Clear();
			List<string> collection = SettingManager.GetListOfLastOpenedFiles();

			int count = 0;
			foreach (string s in collection)
			{
				count++;
				ToolStripMenuItem t = new ToolStripMenuItem();
				t.Tag = s;
				// The leading ampersand makes the running number the menu access key; for example
				// the first entry appears as 1 - name.sp2.
				t.Text = "&" + count + " - " + Path.GetFileName(s);
				t.Name = "recent_" + count;
				t.Click += recentFile_Click;
				recentToolStripMenuItem.DropDownItems.Add(t);
				// The count is checked after the item is added, so exactly MaxVisibleOpenedFiles
				// items are shown; a setting of 0 or less never matches and every file is listed.
				if (count == Settings.Default.MaxVisibleOpenedFiles) break;
			}
		}

		private void CaricaPezzi()
		{
			// Images and controls are disposed from the last index down before the panel is
			// cleared, so the files loaded for the previous piece look are released.
			for (int i = flwImages.Controls.Count - 1; i >= 0; i--)
			{
				((PictureBox)flwImages.Controls[i]).Image.Dispose();
				flwImages.Controls[i].Dispose();
			}
			flwImages.Controls.Clear();

			// Piece images are read from piecelooks\<PieceLook> beside the executable.
			string cartellaimg = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + @"piecelooks" + System.IO.Path.DirectorySeparatorChar + Settings.Default.PieceLook;

			int width;
			int height;
			switch (Settings.Default.PieceIconSize)
			{
				case @"Very Small": width = height = 16; break;
				case @"Small": width = height = 24; break;
				case @"Large": width = height = 48; break;
				case @"Very Large": width = height = 64; break;
				// Any unrecognised size setting falls back to 32 pixels.
				default: width = height = 32; break;
			}

			foreach (string file in Directory.GetFiles(cartellaimg))
			{
				string ext = Path.GetExtension(file);
				if (ext != null)
				{
					switch (ext.ToLower())
					{
						case ".ico":
						case ".bmp":
						case ".png":
							break;
						default:
							// Files with no extension or an extension other than ico, bmp or png
							// are skipped.
							continue;
					}
				}

				// The Tag holds the file name without its extension, which is how the image is
				// identified later.
				var pic = new PictureBox { Image = System.Drawing.Image.FromFile(file), Width = width, Height = height, SizeMode = PictureBoxSizeMode.Zoom, Tag = Path.GetFileNameWithoutExtension(file) };
				pic.MouseDown += pic_MouseDown;
				flwImages.Controls.Add(pic);
			}
		}

		#endregion

		#region Customized Settings

		/// <summary>
		/// Restores the last-entered composer details into the detail fields; loading a position
		/// that has composers overwrites them.
		/// </summary>
		private void LoadDataOnStart()
		{
			txtAddress.Text = Settings.Default.LastAddress;
			txtCity.Text = Settings.Default.LastCity;
			txtName.Text = Settings.Default.LastName;
			txtPhone.Text = Settings.Default.LastPhone;
		}

		private void SaveDataOnExit()
		{
			Settings.Default.LastAddress = txtAddress.Text;
			Settings.Default.LastCity = txtCity.Text;
			Settings.Default.LastName = txtName.Text;
			Settings.Default.LastPhone = txtPhone.Text;
			// After the fields are copied into Settings.Default, SettingManager is asked to
			// persist them.
			SettingManager.SalvaImpostazioni();
		}

		#endregion
		
		#region Opening/Saving Files 

		private void Nuovo()
		{
			_isinteractive = false;

			// Nothing is reset if the user cancels the save prompt.
			if (RequestSave() == DialogResult.OK)
			{
				_myDbPositions = new DatabasePositions();
				_currentFileName = GlobalResource.NoName;
				_currentPositionIndex = 0;
				// AddNewPosition clears the screen, adds a blank position and loads it, leaving
				// the new database with one entry.
				AddNewPosition(true);
				SetTitle();
				LoadPosition();
				// Cleared last so that the new, empty database is not reported as unsaved.
				_haschanged = false;
			}

			_isinteractive = true;
		}

		private DialogResult RequestSave()
		{
			// With no pending edits, callers proceed without asking.
			if (!_haschanged) return DialogResult.OK;

			// The prompt shows the 1-based position number and the total position count.
			switch (MessageBox.Show(String.Format(GlobalResource.RequestSave, _currentPositionIndex + 1, _myDbPositions.Count), GlobalResource.ConfirmSaveTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
				case DialogResult.Cancel:
					return DialogResult.Cancel;
				case DialogResult.No:
					// Choosing No discards the edits by clearing the flag, so later prompts do not
					// repeat.
					_haschanged = false;
					return DialogResult.OK;
				case DialogResult.OK:
					SaveAll(false);
					if (_haschanged) return DialogResult.Cancel;
					return DialogResult.OK;
				case DialogResult.Yes:
					SaveAll(false);
					// SaveAll leaves _haschanged set when its dialog is cancelled or the write
					// throws, so a failed save blocks the caller as Cancel does.
					if (_haschanged) return DialogResult.Cancel;
					return DialogResult.OK;
			}
			return DialogResult.Cancel;
		}

		public void OpenFile(bool append)
		{
			DialogResult res = RequestSave();

			if (res == DialogResult.Cancel || res == DialogResult.Abort) return;

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.FileName = "";
			ofd.Filter = Extensions.GetFullFilterString();
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.FilterIndex = 1;

			res = ofd.ShowDialog();
			if (res == DialogResult.OK)
			{
				OpenFile(ofd.FileName, append);
			}
		}

		private void OpenFile(string filename, bool append)
		{
			_isinteractive = false;
			// Appending makes the in-memory database differ from any file on disk, so it is marked
			// changed; a plain open starts unchanged.
			HasChanged = append;

			// The file is read fully before the current database is touched.
			DatabasePositions myOpenedDatabase = new DatabasePositions(filename);

			SettingManager.AddFileToOpenedList(filename);
			LoadRecentFiles();


			if (append)
			{
				// Appended positions go to the end; the current position and index stay as they
				// were, and only the counters are refreshed.
				_myDbPositions.AddRange(myOpenedDatabase);
				txtPosition.Text = (_currentPositionIndex + 1).ToString();
				lblPosition.Text = String.Format(GlobalResource.labelPositionFormat, _myDbPositions.Count);
			}
			else
			{
				_myDbPositions = myOpenedDatabase;
				if (_myDbPositions.Count > 0)
				{
					_currentFileName = filename;

					// The database stores the index that was current when it was saved, so
					// reopening returns to that position.
					_currentPositionIndex = _myDbPositions.lastIndex;

					SetTitle();
					LoadPosition();
				}
				else
				{
					_currentFileName = GlobalResource.NoName;
					// An empty file leaves the form with a single blank position and no file name.
					AddNewPosition(true);
					SetTitle();
				}
			}
			_isinteractive = true;

			//Carica dati videata
			LoadTags();
		}

		private void LoadPosition()
		{
			_isinteractive = false;

			//Carica diagramma GDI e dati videata

			if (_myDbPositions.Count == 0)
			{
				_isinteractive = true;
				return;
			}

			// An out-of-range index is clamped to the last position.
			if (_currentPositionIndex >= _myDbPositions.Count)
				_currentPositionIndex = _myDbPositions.Count - 1;

			// Editing works on a clone, so the stored entry changes only when SaveAll writes the
			// clone back.
			_workingPosition = (PositionInfo)_myDbPositions[_currentPositionIndex].Clone();

			//Carica altri objective come cmb
			cmbType.SelectedIndex = _workingPosition.ProblemInfo.GetIndex();
			if (_workingPosition.ProblemInfo.OtherTypeDesc != "")
			{
				// A custom stipulation description replaces the combo text chosen by index.
				cmbType.Text = _workingPosition.ProblemInfo.OtherTypeDesc;
			}

			//Carica Compositori
			LoadPosComposers();

			//Carica Condizioni
			LoadPosConditions();

			//Carica Tags
			LoadPosTags();

			//Carica Twins
			LoadPosTwins();

			//Carica Descrizioni
			LoadPosDescriptions();

			//Set su screen dei dati videata
			LoadPosSetScreenData();

			_isinteractive = true;
		}

		private void LoadPosComposers()
		{
			int composerCount = 0;
			lstComposers.Items.Clear();
			foreach (ProblemComposer c in _workingPosition.Composers)
			{
				composerCount++;
				lstComposers.Items.Add(c.NameAndSurname);
				// Only the first composer's details fill the address, city, name and phone fields;
				// with no composers those fields keep their previous contents.
				if (composerCount == 1)
				{
					// Il primo compositore viene mostrato nei campi di dettaglio
					lstComposers.SelectedIndex = 0;
					txtAddress.Text = c.Address;
					txtCity.Text = c.City;
					txtName.Text = c.NameAndSurname;
					txtPhone.Text = c.Phone;
				}
			}
			if (lstComposers.Items.Count > 0) lstComposers.SelectedIndex = 0;
		}

		private void LoadPosConditions()
		{
			lstConditions.Items.Clear();
			foreach (string c in _workingPosition.Conditions)
			{
				lstConditions.Items.Add(c);
			}
			if (lstConditions.Items.Count > 0) lstConditions.SelectedIndex = 0;
		}

		private void LoadPosTags()
		{
			lstTags.Items.Clear();
			if (_workingPosition.Tags != null)
			{
				foreach (string c in _workingPosition.Tags)
				{
					lstTags.Items.Add(c);
				}
			}
			if (lstTags.Items.Count > 0) lstTags.SelectedIndex = 0;
		}

		private void LoadPosTwins()
		{
			lstTwins.Items.Clear();
			if (_workingPosition.Twins != null)
			{
				foreach (Twin c in _workingPosition.Twins)
				{
					lstTwins.Items.Add(c.ToString());
				}
			}
		}

		private void LoadPosDescriptions()
		{
			txtPieces.Text = _workingPosition.WhitePiecesCount + "+" + _workingPosition.BlackPiecesCount;
			if (_workingPosition.NeutralPieces > 0)
			{
				txtPieces.Text = txtPieces.Text + "+" + _workingPosition.NeutralPieces;
			}

			// DateTime.MinValue means no date; the date control then keeps its previous value.
			if (_workingPosition.Date != DateTime.MinValue)
			{
				txtData.Value = _workingPosition.Date;
			}

			txtPublish.Text = _workingPosition.Source;

			if (string.IsNullOrEmpty(_workingPosition.NoteRtf))
			{
				txtSolution.Text = _workingPosition.Note;
			}
			else
			{
				// Rich text is preferred; if the stored RTF is rejected by the control, the plain
				// note is shown instead.
				try
				{
					txtSolution.Rtf = _workingPosition.NoteRtf;
				}
				catch (Exception)
				{
					txtSolution.Text = _workingPosition.Note;
				}
			}

			// Moves are formatted with the invariant culture, so a decimal count always uses a
			// dot.
			txtMoves.Text = _workingPosition.ProblemInfo.Moves.ToString(CultureInfo.InvariantCulture);

			cmbType.SelectedIndex = _workingPosition.ProblemInfo.GetIndex();

			// Only Mate and Stalemate set a radio button; any other objective leaves both as they
			// were.
			if (_workingPosition.ProblemInfo.StipulationObjective == ProblemStipulationsObjective.Mate)
			{
				rdbMate.Checked = true;
			}
			if (_workingPosition.ProblemInfo.StipulationObjective == ProblemStipulationsObjective.Stalemate)
			{
				rdbStalemate.Checked = true;
			}

			txtPersonalID.Text = _workingPosition.PersonalID;
			txtPrizeDesc.Text = _workingPosition.PrizeDescription;
			txtPrizeRank.Text = _workingPosition.PrizeRanking.ToString();
			txtDescStipulation.Text = _workingPosition.ProblemInfo.OtherTypeDesc;
			lblFEN.Text = _workingPosition.GetNotation(NotationTypes.AccademiaDelProblema);
		}

		private void LoadPosSetScreenData()
		{
			txtPosition.Text = (_currentPositionIndex + 1).ToString();
			lblPosition.Text = "of " + _myDbPositions.Count;

			// The board bitmap is rendered at four times the picture box size; a 300x300 box gives
			// a 1200x1200 render.
			_myBoard = new Board(new Size(PictureBoard.Width * 4, PictureBoard.Height * 4), Settings.Default.PieceLook, Settings.Default.ShowFairyesInfoInBoard)
			{
				WhiteCellsColor = Settings.Default.WhiteColor,
				BlackCellsColor = Settings.Default.BlackColor
			};

			ReloadBoardSettings();

			PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
		}

		private void SaveAll(bool saveas)
		{
			DatabasePositions myNewDb = null;

			frmSaveParams.SaveParmsResults res = frmSaveParams.SaveParmsResults.ReplaceFile;
			int numeroPosizione = 0;

			// A dialog is shown when there is no real file name, the file no longer exists, or
			// Save As was chosen.
			if (_currentFileName == "" || _currentFileName == GlobalResource.NoName || !File.Exists(_currentFileName) || saveas)
			{
				var savefile = new SaveFileDialog
				{
					Filter = Extensions.GetFullFilterString(),
					DefaultExt = ".sp2",
					CheckPathExists = true,
					AddExtension = true,
					Title = "Scacchi Painter",
					ValidateNames = true,
					FilterIndex = 3,
					OverwritePrompt = false
				};
				if (savefile.ShowDialog() != DialogResult.OK) return;

				if (File.Exists(savefile.FileName))
				{
					// An existing target is loaded so its positions can be merged according to the
					// user's choice.
					myNewDb = new DatabasePositions(savefile.FileName);

					using (var f = new frmSaveParams(frmSaveParams.TipiDiSalvataggio.Database, myNewDb.Count))
					{
						if (f.ShowDialog() == DialogResult.Cancel) return;
						res = f.SaveParmResult;
						numeroPosizione = f.NumeroPosizione;
					}
				}
				_currentFileName = savefile.FileName;
			}

			// Control values are copied into the working clone before it replaces the stored
			// entry.
			ApplyDescriptionsToWorkBoard();

			_myDbPositions[_currentPositionIndex] = (PositionInfo)_workingPosition.Clone();
			// Recording the current index lets the file reopen at this position.
			_myDbPositions.lastIndex = _currentPositionIndex;

			if (myNewDb != null)
			{
				switch (res)
				{
					case frmSaveParams.SaveParmsResults.Append:
						_myDbPositions.InsertRange(0, myNewDb);
						// The file's positions are placed before the open ones, so the current
						// index shifts by their count; for example index 2 with a 5-position file
						// becomes 7.
						_myDbPositions.lastIndex = _currentPositionIndex += myNewDb.Count;
						break;
					case frmSaveParams.SaveParmsResults.Insert:
						// The file's positions are added after the open ones, and the index stays
						// unchanged.
						_myDbPositions.AddRange(myNewDb);
						break;
					case frmSaveParams.SaveParmsResults.ReplaceSinglePosition:
						// Only the chosen slot of the file's database is overwritten; that
						// database then becomes the open one, positioned at the replaced slot. The
						// default ReplaceFile choice merges nothing, so the open database is
						// written over the file.
						myNewDb[numeroPosizione] = _myDbPositions[_currentPositionIndex];
						myNewDb.lastIndex = _currentPositionIndex = numeroPosizione;
						_myDbPositions = myNewDb;
						break;
				}
				txtPosition.Text = (_currentPositionIndex + 1).ToString();
				lblPosition.Text = String.Format(GlobalResource.labelPositionFormat, _myDbPositions.Count);
			}

			var fileType = Extensions.GetSupportedFileTypeFromFilename(_currentFileName).ExtensionType;

			if (fileType == Extensions.SupportedExtension.ScacchiPainter_1_5)
			{
				try
				{
					// The 1.5 format writer also receives the current position.
					_myDbPositions.SaveSP(_currentFileName, _myDbPositions[_currentPositionIndex]);
				}
				catch (Exception ex)
				{
					// Returning here skips clearing _haschanged, so the edits still count as
					// unsaved.
					MessageBox.Show(ex.ToString());
					return;
				}
			}

			if (fileType == Extensions.SupportedExtension.ScacchiPainter_2)
			{
				try
				{
					_myDbPositions.SaveSPX(_currentFileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					return;
				}
			}

			if (fileType == Extensions.SupportedExtension.Problemiste)
			{
				try
				{
					_myDbPositions.SaveProblemiste(_currentFileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					return;
				}
			}

			// A file type matching none of the three branches writes nothing, yet the method still
			// records the file and clears the change flag.
			SettingManager.AddFileToOpenedList(_currentFileName);
			LoadRecentFiles();
			SetTitle();
			_haschanged = false;
			_isinteractive = true;
		}

		/// <summary>
		/// Copia nello workspace la descrizione della posizione e altri dati vari
		/// </summary>
		private void ApplyDescriptionsToWorkBoard()
		{
			_workingPosition.Note = txtSolution.Text;
			_workingPosition.NoteRtf = txtSolution.Rtf;
			_workingPosition.Source = txtPublish.Text;
			_workingPosition.PersonalID = txtPersonalID.Text;

			try
			{
				// A missing or non-numeric ranking, or one outside the Int16 range, is stored as
				// 0.
				_workingPosition.PrizeRanking = Convert.ToInt16(txtPrizeRank.Text);
			}
			catch (Exception)
			{
				_workingPosition.PrizeRanking = 0;
			}

			if (_workingPosition.Twins == null) _workingPosition.Twins = new List<Twin>();
			_workingPosition.PrizeDescription = txtPrizeDesc.Text;
			_workingPosition.Date = txtData.Value;

			try
			{
				// Commas become dots before invariant parsing, so "2,5" gives 2.5; unparsable
				// input falls back to 2 moves.
				_workingPosition.ProblemInfo.Moves = Convert.ToDecimal(txtMoves.Text.Replace(",", "."), CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				_workingPosition.ProblemInfo.Moves = 2;
			}

			// The stipulation type is derived from the combo's selected index.
			_workingPosition.ProblemInfo.StipulationType = _workingPosition.ProblemInfo.GetProblemTypeByIndex(cmbType.SelectedIndex);
			_workingPosition.ProblemInfo.OtherTypeDesc = txtDescStipulation.Text;
		}

		/// <summary>
		/// Writes a single position to a file chosen by the user, with the same merge choices as
		/// SaveAll, but without touching the form's database, file name or change flag.
		/// </summary>
		private static void Export(PositionInfo positionInfo)
		{
			DatabasePositions myNewDb = null;

			frmSaveParams.SaveParmsResults res = frmSaveParams.SaveParmsResults.ReplaceFile;
			int numeroPosizione = 0;

			var savefile = new SaveFileDialog
			{
				Filter = Extensions.GetFullFilterString(),
				DefaultExt = ".sp2",
				CheckPathExists = true,
				AddExtension = true,
				Title = "Scacchi Painter",
				ValidateNames = true,
				FilterIndex = 3,
				OverwritePrompt = false
			};
			if (savefile.ShowDialog() != DialogResult.OK) return;

			if (File.Exists(savefile.FileName))
			{
				myNewDb = new DatabasePositions(savefile.FileName);

				using (var f = new frmSaveParams(frmSaveParams.TipiDiSalvataggio.Database, myNewDb.Count))
				{
					if (f.ShowDialog() == DialogResult.Cancel) return;
					res = f.SaveParmResult;
					numeroPosizione = f.NumeroPosizione;
				}
			}

			var fileName = savefile.FileName;

			var db = new DatabasePositions();
			db.Add(positionInfo);

			// The exported database opens at its first entry, the exported position, unless a
			// merge below replaces it.
			db.lastIndex = 0;

			if (myNewDb != null)
			{
				switch (res)
				{
					case frmSaveParams.SaveParmsResults.Append:
						// The file's positions are placed before the exported one; lastIndex stays
						// 0, so it points at the file's first position.
						db.InsertRange(0, myNewDb);
						break;
					case frmSaveParams.SaveParmsResults.Insert:
						db.AddRange(myNewDb);
						break;
					case frmSaveParams.SaveParmsResults.ReplaceSinglePosition:
						myNewDb[numeroPosizione] = positionInfo;
						// The file's database, now holding the position at the chosen slot, is the
						// one written.
						db = myNewDb;
						break;
				}
			}

			var hasErrors = false;

			var fileType = Extensions.GetSupportedFileTypeFromFilename(fileName).ExtensionType;

			if (fileType == Extensions.SupportedExtension.ScacchiPainter_1_5)
			{
				try
				{
					db.SaveSP(fileName, positionInfo);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					hasErrors = true;
				}
			}

			if (fileType == Extensions.SupportedExtension.ScacchiPainter_2)
			{
				try
				{
					db.SaveSPX(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					hasErrors = true;
				}
			}

			if (fileType == Extensions.SupportedExtension.Problemiste)
			{
				try
				{
					db.SaveProblemiste(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
					hasErrors = true;
				}
			}

			// Success is reported only when no writer threw.
			if (!hasErrors)
			{
				MessageBox.Show("Position exported succesfully!", "Scacchi Painter 2");
			}
		}
		private void Nuovo(object sender, EventArgs e)
		{
			Nuovo();
		}

		#endregion

		#region Manage Data In Visual Database

		private void ClearPosition()
		{
			// Replaces the working position and board with blank ones, then refreshes every list
			// from that blank position.
			_workingPosition = new PositionInfo();
			_myBoard = new Board(new Size(PictureBoard.Width * 4, PictureBoard.Height * 4), Settings.Default.PieceLook, Settings.Default.ShowFairyesInfoInBoard)
			{
				WhiteCellsColor = Settings.Default.WhiteColor,
				BlackCellsColor = Settings.Default.BlackColor
			};

			txtAddress.Text = "";
			txtCity.Text = "";
			txtName.Text = "";
			txtPhone.Text = "";
			// A cleared position shows today's date.
			txtData.Value = DateTime.Now.Date;
			txtPublish.Text = "";
			txtSolution.Text = "";
			txtTag.Text = "";
			LoadPosComposers();
			LoadPosConditions();
			LoadPosTags();
			LoadPosTwins();
			ReloadBoardSettings();
			PictureBoard.Image = _myBoard.GetEmptyBoard();
			txtPosition.Text = (_currentPositionIndex + 1).ToString();
			lblPosition.Text = String.Format(GlobalResource.labelPositionFormat, _myDbPositions.Count);
		}
		private void btnAddClone_Click(object sender, EventArgs e)
		{
			// Any answer except Cancel proceeds, including saving first when the user chose Yes.
			if (RequestSave() != DialogResult.Cancel) AddNewPosition(false);
		}
		private void btnAddPosition_Click(object sender, EventArgs e)
		{
			if (RequestSave() != DialogResult.Cancel) AddNewPosition(true);
		}
		private void AddNewPosition(bool blank)
		{
			if (blank)
			{
				ClearPosition();
				// The blank object itself is stored, not a clone; LoadPosition then replaces
				// _workingPosition with a clone of it.
				_myDbPositions.Add(_workingPosition);
			}
			else _myDbPositions.Add((PositionInfo)_workingPosition.Clone());
			// The new position is always appended at the end and becomes current.
			_currentPositionIndex = _myDbPositions.Count - 1;
			LoadPosition();
		}
		private void btnRemovePosition_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("WARNING !!! Would you like to delete this position from database?\n" +
					"This position can't be restored in the future!", "Confirm Delete",
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				HasChanged = true;
				_myDbPositions.RemoveAt(_currentPositionIndex);
				if (_myDbPositions.Count > 0)
				{
					// Removal moves to the previous position; removing the first one stays at
					// index 0, which now holds the old second position.
					if ((--_currentPositionIndex) < 0) _currentPositionIndex = 0;
					LoadPosition();
				}
				else
				{
					_currentPositionIndex = 0;
					// An emptied database always gets a fresh blank position so there is something
					// to edit.
					AddNewPosition(true);
				}
			}
		}
		#endregion

		#region Manage Positions

		#region Jump Around Positions

		private void btnDatabase_Click(object sender, EventArgs e)
		{
			var f = new FrmListOfProblems(_myDbPositions, _myBoard);
			f.ShowDialog();

			// An empty notation means nothing was picked; a save prompt that is declined or
			// cancelled stops the jump.
			if (f.SelectedNotation != "" && RequestSave() == DialogResult.OK)
			{
				int index = 0;
				foreach (PositionInfo pos in _myDbPositions)
				{
					// Matching is by notation, and the loop does not stop at a match, so with
					// duplicate notations the last match ends up loaded.
					if (pos.GetNotation(NotationTypes.AccademiaDelProblema) == f.SelectedNotation)
					{
						_currentPositionIndex = index;
						LoadPosition();
					}

					index++;
				}
			}
			f.Dispose();
		}

		private void toolStripButtonPrevious_Click(object sender, EventArgs e)
		{
			if (RequestSave() == DialogResult.OK)
			{
				// The target is one less than the number typed in the position box, or than the
				// current 1-based position if the text is not a number; typing 3 gives 2, and any
				// result of 0 or below becomes 1.
				int jump = (int.TryParse(txtPosition.Text, out int posizione) ? posizione : _currentPositionIndex + 1) - 1;
				if (jump <= 0) jump = 1;
				JumpToPosition(jump);
			}
		}

		private void toolStripButtonNext_Click(object sender, EventArgs e)
		{
			if (RequestSave() == DialogResult.OK)
			{
				// The next position is capped at the count; with 10 positions and 10 typed, the
				// target stays 10.
				int jump = (int.TryParse(txtPosition.Text, out int posizione) ? posizione : _currentPositionIndex + 1) + 1;
				if (jump > _myDbPositions.Count) jump = _myDbPositions.Count;
				JumpToPosition(jump);
			}
		}

		private void toolStripButtonLast_Click(object sender, EventArgs e)
		{
			if (RequestSave() == DialogResult.OK)
			{
				JumpToPosition(_myDbPositions.Count);
			}
		}

		private void toolStripButtonFirst_Click(object sender, EventArgs e)
		{
			if (RequestSave() == DialogResult.OK)
			{
				JumpToPosition(1);
			}
		}

		/// <summary>
		/// Takes a 1-based position number; a number past the count shows a message and restores
		/// the box to the current position.
		/// </summary>
		private void JumpToPosition(int posizione)
		{
			if (_myDbPositions.Count < posizione)
			{
				MessageBox.Show("The requested position is not in the file!");
				txtPosition.Text = (_currentPositionIndex + 1).ToString();
				return;
			}
			_currentPositionIndex = posizione - 1;
			// Zero or negative numbers select the first position.
			if (_currentPositionIndex < 0) _currentPositionIndex = 0;
			LoadPosition();
		}

		#endregion

		#region Add/Remove Composer

		private void btnAddComposer_Click(object sender, EventArgs e)
		{
			// The placeholder composer is added to the model and the list together so both keep
			// matching indexes.
			_workingPosition.Composers.Add(new ProblemComposer("<nuovo>", "", "", ""));
			lstComposers.Items.Add("<nuovo>");
			HasChanged = true;
		}

		private void btnRemoveComposer_Click(object sender, EventArgs e)
		{
			if (lstComposers.SelectedIndex < 0) return;

			if (MessageBox.Show(GlobalResource.ResourceManager.GetString("RemoveComposerConfirm"), "Scacchi Painter", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				int index = lstComposers.SelectedIndex;
				lstComposers.Items.RemoveAt(index);
				// The same index is removed from the list and the model, relying on them being
				// kept parallel.
				_workingPosition.Composers.RemoveAt(index);
				HasChanged = true;
			}
		}

		#region Move Up/Down

		private void btnMoveUpComposer_Click(object sender, EventArgs e)
		{
			// No selection (-1) or the first item (0) cannot move up.
			if (lstComposers.SelectedIndex <= 0) return;
			int i = lstComposers.SelectedIndex;
			var currentItem = lstComposers.Items[i];
			var currentComposer = _workingPosition.Composers[i];
			lstComposers.Items.RemoveAt(i);
			_workingPosition.Composers.RemoveAt(i);
			lstComposers.Items.Insert(i - 1, currentItem);
			// Each list removes the item and reinserts it one slot higher, swapping it with its
			// neighbour in both the list box and the model.
			_workingPosition.Composers.Insert(i - 1, currentComposer);
			HasChanged = true;
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
