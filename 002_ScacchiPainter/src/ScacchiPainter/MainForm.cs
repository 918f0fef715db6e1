/*
 * Main window of a chess problem editor. It restores the window layout and colours from
 * application settings and wires the control events. It then loads the piece, condition and
 * attribute lists, builds a board renderer sized to the picture box, and opens the file passed in
 * or starts a new position. The constructor runs in a fixed order: designer controls, event
 * wiring, settings, then LoadData, which clears the dirty flag and enables interactive mode only
 * at its very end. HasChanged shows unsaved edits as a trailing asterisk in the window title. A
 * background task reads a remote text file and offers to open a download page when a newer version
 * is listed.
 */
using System;
using ScacchiPainter.Core;
using ScacchiPainter.GuiSpec;
using ScacchiPainter.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ScacchiPainter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Path given to the constructor; LoadData opens it only if File.Exists is true, so a null
		/// or missing path leads to a new empty position instead.
		/// </summary>
		private string _currentFileName;
		private object _currentActiveControl;
		private DatabasePositions _myDbPositions;
		/// <summary>
		/// Index of the shown position inside _myDbPositions.
		/// </summary>
		private int _currentPositionIndex;
		/// <summary>
		/// Posizione corrente sotto analisi
		/// </summary>
		private PositionInfo _workingPosition;
		/// <summary>
		/// Stays false while the constructor and LoadData run, and is set to true only as the last
		/// steps of LoadData.
		/// </summary>
		private bool _isinteractive;
		/// <summary>
		/// Backing field for HasChanged. Writing it directly, as LoadData does, changes the flag
		/// without touching the window title.
		/// </summary>
		private bool _haschanged;
		/// <summary>
		/// Renderer that produces the board images shown in PictureBoard. It is created in LoadData
		/// and resized by ReloadBoardSettings.
		/// </summary>
		private Core.GDI.Board _myBoard;
		private CellLocation _dragmovestartingcell;
		private PopeyeInterface _myPopeye;

		/// <summary>
		/// Designer-managed controls created by InitializeComponent. The constructor reads or
		/// writes them only after that call.
		/// </summary>
		private IContainer components;
		private StatusStrip statusStrip;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem recentToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem quitToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripMenuItem modifyToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem copyAsNotationToolStripMenuItem1;
		private ToolStripMenuItem copyAsPictureToolStripMenuItem1;
		private ToolStripMenuItem newFileToolStripMenuItem;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripMenuItem optionsToolStripMenuItem;
		private ToolStripMenuItem fontsToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem printCurrentToolStripMenuItem;
		private ToolStripMenuItem printAllToolStripMenuItem;
		private ToolStripMenuItem problemSolverToolStripMenuItem;
		private ToolStripMenuItem importPositionToolStripMenuItem;
		private ToolStripMenuItem exportPositionToolStripMenuItem;
		private ToolStripStatusLabel stsVersione;
		private ToolStripStatusLabel stsStatus;
		private ToolStripDropDownButton btnSelectLanguage;
		private ToolStripMenuItem btnEnglish;
		private ToolStripMenuItem btnItaliano;
		private ToolStripMenuItem pasteDiagramToolStripMenuItem;
		private ContextMenuStrip cellComposingMenu;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem configurationToolStripMenuItem;
		private ToolStripStatusLabel lblFEN;
		private ToolStripMenuItem fairyToolStripMenuItem;
		private ToolStripMenuItem selectPieceToolStripMenuItem;
		private ToolStripMenuItem selectConditionToolStripMenuItem;
		private ToolTip tooltip;
		private ToolStripMenuItem setRotationToolStripMenuItem;
		private ToolStripMenuItem setColorToolStripMenuItem;
		private ToolStripMenuItem whiteToolStripMenuItem;
		private ToolStripMenuItem blackToolStripMenuItem;
		private ToolStripMenuItem neutralToolStripMenuItem;
		private ToolStripMenuItem markCellToolStripMenuItem;
		private ToolStripMenuItem clearCellDecoratorsToolStripMenuItem;
		private ToolStripStatusLabel txtDateTime;
		private ToolStrip DrawingToolbar;
		private ToolStripButton btnMode;
		private ContextMenuStrip mnuTlbContext;
		private ToolStripMenuItem drawingsToolStripMenuItem;
		private ToolStripMenuItem generalToolStripMenuItem;
		private ToolStripMenuItem composingToolStripMenuItem;
		private ToolStripSplitButton btnDecoratorColorBorder;
		private ToolStripSplitButton btnDecoratorColorFill;
		private ToolStripMenuItem toolStripMenuItemDecoratorsBorderColor;
		private ToolStripMenuItem toolStripMenuItemDecoratorsFillColor;
		private ToolStripSplitButton btnCancelDecorators;
		private ToolStripMenuItem clearAllDecoratorToolStripMenuItem;
		private ToolStrip MainToolbar;
		private ToolStripButton newToolStripButton;
		private ToolStripButton openToolStripButton;
		private ToolStripButton saveToolStripButton;
		private ToolStripButton printCurrentToolStripButton;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripDropDownButton copyToolStripButton;
		private ToolStripMenuItem copyAsNotationToolStripMenuItem;
		private ToolStripMenuItem copyAsPictureToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripComboBox cmbPieceLooks;
		private ToolStripButton btnWhiteColor;
		private ToolStripButton btnBlackColor;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButtonFirst;
		private ToolStripButton toolStripButtonPrevious;
		private ToolStripTextBox txtPosition;
		private ToolStripLabel lblPosition;
		private ToolStripButton toolStripButtonNext;
		private ToolStripButton toolStripButtonLast;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton btnAddClone;
		private ToolStripButton btnAddPosition;
		private ToolStripButton btnRemovePosition;
		private ToolStripButton btnDatabase;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton helpToolStripButton;
		private ToolStrip BoardToolbar;
		private ToolStripButton toolStripButtonSolve;
		private ToolStripButton toolStripButtonStopSolve;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton btnRotateCW;
		private ToolStripButton btnRotateCCW;
		private ToolStripButton btnFlipV;
		private ToolStripButton btnFlipH;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton btnMoveUp;
		private ToolStripButton btnMoveDown;
		private ToolStripButton btnMoveLeft;
		private ToolStripButton btnMoveRight;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton btnEraseBoard;
		private ToolStripButton btnReloadSavedPosition;
		private Panel panel6;
		private SplitContainer splitContainer;
		private FlowLayoutPanel flwImages;
		private Panel panel1;
		private ComboBox cmbRotation;
		private Label label2;
		private Panel pnlDetails;
		private Label lblDetails;
		private PictureBox PictureBoard;
		private TabControl tabInfo;
		private TabPage tabPage2;
		private Panel pnlSolutionsAndNote;
		private RichTextBox txtSolution;
		private ToolStrip toolStrip1;
		private ToolStripButton tsEditor_Bold;
		private ToolStripButton tsEditor_Italic;
		private ToolStripButton tsEditor_Underline;
		private Label label12;
		private GroupBox groupBox4;
		private Panel panel4;
		private ComboBox cmbConditions;
		private Button btnAddCondition;
		private Button btnRemoveCondition;
		private Button btnMoveUpCondition;
		private Button btnMoveDownCondition;
		private ListBox lstConditions;
		private GroupBox groupBox3;
		private TextBox txtDescStipulation;
		private RadioButton rdbStalemate;
		private RadioButton rdbMate;
		private TextBox txtMoves;
		private TextBox txtPieces;
		private Label label9;
		private Label label8;
		private ComboBox cmbType;
		private GroupBox groupBox1;
		private Panel panel2;
		private Button btnMoveDownTwin;
		private Button btnMoveUpTwin;
		private Button btnRemoveTwins;
		private Button btnAddTwin;
		private ListBox lstTwins;
		private TabPage tabPage1;
		private TextBox txtTag;
		private Label label13;
		private Panel panel5;
		private Button btnMoveDownTag;
		private Button btnMoveUpTag;
		private Button btnRemoveTag;
		private Button btnAddTag;
		private ListBox lstTags;
		private Label label10;
		private Label label1;
		private TextBox txtPublish;
		private TextBox txtPrizeRank;
		private TextBox txtPersonalID;
		private TextBox txtPrizeDesc;
		private Label label7;
		private DateTimePicker txtData;
		private Label label11;
		private Panel panel3;
		private Button btnMoveDownComposer;
		private Button btnMoveUpComposer;
		private Button btnRemoveComposer;
		private Button btnAddComposer;
		private ListBox lstComposers;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private TextBox txtName;
		private TextBox txtAddress;
		private TextBox txtCity;
		private TextBox txtPhone;
		private ListBox lstDebugArea;
		private ContextMenuStrip ctxSolution;
		private ToolStripMenuItem copyToolStripMenuItem1;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripButton problemSolveAsAfterKeyToolStripButton;

		/// <summary>
		/// Dirty flag reflected in the window title.
		/// </summary>
		public bool HasChanged
		{
			get { return _haschanged; }
			set
			{
				_haschanged = value;
				// Existing asterisks are trimmed before one is appended, so repeated sets never
				// stack them. For example, "Problem*" becomes "Problem" and then "Problem*" again;
				// clearing the flag leaves "Problem".
				if (_haschanged)
				{
					Text = Text.Trim(new char[] { '*' }) + "*";
				}
				else
				{
					Text = Text.Trim(new char[] { '*' });
				}
			}
		}

		public PainterMode CurrentMode { get; set; }
		private BackgroundWorker _bw;
        /// <summary>
        /// Piece notation built from the PiecesNotation setting when the form is constructed.
        /// </summary>
        public DefaultNotations Notazione { get; private set; }
		#region Eventi MainForm

		/// <summary>
		/// The order matters here: controls must exist before shortcuts, settings and colours are
		/// applied to them, and events are wired before LoadData, so handlers are attached when
		/// data is first loaded.
		/// </summary>
		public MainForm(string filetoopen, PainterMode currentMode = PainterMode.Drawing)
		{
		    // Every resize triggers a full Refresh through MainForm_Resize.
		    Resize+=new EventHandler(MainForm_Resize);
			_currentFileName = filetoopen;
			CurrentMode = currentMode;
			_isinteractive = false;
			_haschanged = false;
			InitializeComponent();
			txtDateTime.Visible = false;
			saveToolStripMenuItem.ShortcutKeyDisplayString = @"CTRL + S";
			saveToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
			pasteDiagramToolStripMenuItem.ShortcutKeyDisplayString = @"CTRL + V";
			pasteDiagramToolStripMenuItem.ShortcutKeys = Keys.V | Keys.Control;
			InitializeEvents();
			DrawingToolbar.Visible = Settings.Default.ShowDecoratorsToobar;
			splitContainer.SplitterDistance = Settings.Default.SplitterStartUpDistance;
			Size = Settings.Default.WindowsStartUpSize;
			WindowState = Settings.Default.WindowsStartUpState;
			StartPosition = Settings.Default.WindowsStartUpPosition;
			Top = Settings.Default.WindowsTopLeftCorner.Y;
			Left = Settings.Default.WindowsTopLeftCorner.X;
            // KeyPreview lets the form see key presses before the focused control does.
            KeyPreview = true;
		    Notazione = new DefaultNotations(Settings.Default.PiecesNotation); 
			txtSolution.Font = Settings.Default.SolutionFont;
			SetWhiteColor(Settings.Default.WhiteColor);
			SetBlackColor(Settings.Default.BlackColor);
			// Forces the board picture to be square; ReloadBoardSettings later sizes the renderer
			// from this width.
			PictureBoard.Height = PictureBoard.Width;
			// Both culture checks run in sequence, so if the culture name matched both, the
			// English image would win. Name.Contains is case-sensitive, so only the lowercase
			// language code matches.
			if (Thread.CurrentThread.CurrentUICulture.Name.Contains("it"))
			{
				btnSelectLanguage.Image = btnItaliano.Image;
			}
			if (Thread.CurrentThread.CurrentUICulture.Name.Contains("en"))
			{
				btnSelectLanguage.Image = btnEnglish.Image;
			}
			ReloadUserInterfaceSettings();
            LoadData();
              
            // CheckForUpdates returns a task that has not started yet. Start schedules it on the
            // default scheduler, so the constructor does not wait for the network.
            CheckForUpdates().Start();
        }

	    /// <summary>
	    /// Builds, without starting, a task that downloads a small text file asynchronously and
	    /// compares its version with Application.ProductVersion. The download callback handles the
	    /// response and disposes the WebClient on every path, including download errors and parse
	    /// failures.
	    /// </summary>
	    private Task CheckForUpdates()
	    {
	        return new Task(
	            delegate
	                {
	                    var cli = new System.Net.WebClient();
	                    cli.DownloadDataCompleted += delegate(object sen, System.Net.DownloadDataCompletedEventArgs data)
	                                                     {
                                                             // On a download error the client is disposed and
                                                             // nothing is shown.
                                                             if (data.Error != null) { cli.Dispose(); return; }
                                                             try
                                                             {
                                                                 var allTextContent = Encoding.UTF8.GetString(data.Result);
                                                                 var verLines =
                                                                     allTextContent.Split(new char[] { '\n' }).Select(f =>
                                                                             f.Trim().Split(new char[] { ':' }).Select(
                                                                                 s => s.Trim()).ToList()).ToList();
                                                                 Version myVer = new Version(Application.ProductVersion),
                                                                         actualVer = new Version(verLines[0][1]);
                                                                 // A link has its own colons after the scheme, so it
                                                                 // splits into several fields. Skipping the first
                                                                 // field and joining the rest with ':' rebuilds the
                                                                 // full link.
                                                                 string uri =
                                                                     string.Join(":", verLines[1].Skip(1).ToArray());
                                                                 Uri link = new Uri(uri);
                                                                 // Only absolute http or https links are offered.
                                                                 // Anything else, or a malformed URI, throws inside
                                                                 // the try and is silently ignored.
                                                                 bool isWebLink = link.IsAbsoluteUri &&
                                                                     (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps);
                                                                 // The prompt appears only when the installed version
                                                                 // is lower. For example, 2.0.5 against 2.1.0 gives
                                                                 // CompareTo < 0, while equal or higher versions show
                                                                 // nothing. ServiceNotification lets the box appear
                                                                 // without an owner window, since this callback runs
                                                                 // outside the UI code.
                                                                 if (isWebLink && myVer.CompareTo(actualVer) < 0 && MessageBox.Show(
                                                                     "Ther is a new version of Scacchi Painter.\r\nWould you visit our site?: " + uri,
                                                                     "ScacchiPainter Check Version", MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                                                     MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
                                                                 {
                                                                     System.Diagnostics.Process.Start("http://www.chess-updates.example");
                                                                     // The link is quoted so that Process.Start treats it
                                                                     // as a single argument passed to the default
                                                                     // handler.
                                                                     System.Diagnostics.Process.Start(String.Format(@"""{0}""", link.AbsoluteUri));
                                                                 }
                                                             }
                                                             catch
                                                             {
                                                             }
                                                             // Reached after both a successful check and a
                                                             // swallowed exception, so the client is always
                                                             // disposed here.
                                                             cli.Dispose();
                                                         };
                                                   cli.DownloadDataAsync(
	                        new Uri("http://www.chess-updates.example/scacchipainter.txt"));
	            });
	    }

	    void MainForm_Resize(object sender, EventArgs e)
        {
            this.Refresh();
		}
		/// <summary>
		/// True until LoadData completes the first load.
		/// </summary>
		private bool _isfirstexec = true;
		/// <summary>
		/// Created once with the form and never reassigned.
		/// </summary>
		private readonly PictureBox _myCursor = new PictureBox();

		/// <summary>
		/// Performs the first load: status text, recent files, pieces, conditions and attributes,
		/// then the board renderer and an empty position, then the rotation, type and date
		/// controls, then the piece-look list, and finally the file or a new position.
		/// </summary>
		private void LoadData()
		{
			stsVersione.Text = @"Version: " + Application.ProductVersion;
			LoadRecentFiles();
			CaricaPezzi();
			LoadConditions();
			LoadAttributi();
			// The initial 4x size is only temporary: ReloadBoardSettings right after sets the
			// renderer to a square of PictureBoard.Width.
			_myBoard = new Core.GDI.Board(new Size(PictureBoard.Width * 4, PictureBoard.Height * 4), Settings.Default.PieceLook,
                            Settings.Default.ShowFairyesInfoInBoard);
			// A fresh database and working position are created before any file is opened, so
			// OpenFile or Nuovo always start from empty state.
			_myDbPositions = new DatabasePositions();
			_workingPosition = new PositionInfo();
			ReloadBoardSettings();
			PictureBoard.Image = _myBoard.GetEmptyBoard();

			// Each PieceRotation value goes into the combo as a value/name pair and also into a
			// menu item. The item's Tag holds the rotation for the shared setrotation_Click
			// handler. DisplayMember and ValueMember are reassigned on each pass with the same
			// values.
			foreach (PieceRotation pcrot in Enum.GetValues(typeof(PieceRotation)))
			{
				var p = new KeyValuePair<PieceRotation, string>(pcrot, Enum.GetName(typeof(PieceRotation), pcrot));
				cmbRotation.Items.Add(p);
                cmbRotation.DisplayMember = "Value";
                cmbRotation.ValueMember = "Key";
				var tsItem = new ToolStripMenuItem(p.Value) { Tag = pcrot };
				tsItem.Click += setrotation_Click;
				setRotationToolStripMenuItem.DropDownItems.Add(tsItem);
			}
			cmbRotation.SelectedIndex = 0;
            cmbType.DisplayMember="Description";
            cmbType.ValueMember = "ID";
			// DisplayMember and ValueMember are set before DataSource, so the combo binds to
			// Description and ID from the start.
			cmbType.DataSource = new ProblemTypeInfo().GetListOfTypes();
			txtData.Value = DateTime.Now.Date;


			// Cached data is loaded before the start-up file, so an explicitly opened file is
			// applied last.
			if(Settings.Default.LoadLastDataOnStart)LoadDataOnStart();
			var startUpPath = Path.GetDirectoryName(Application.ExecutablePath);
		    var startUpLooksPath  = startUpPath + Path.DirectorySeparatorChar + "piecelooks";
		    // The Select adds every subfolder name of the piecelooks folder next to the executable
		    // to the combo as a side effect. These adds happen only because the foreach enumerates
		    // the whole query. The folder must exist, or GetDirectories throws. The index of the
		    // name equal to the PieceLook setting is selected; if no folder matches, nothing is
		    // selected.
		    foreach (int index in Directory.GetDirectories(startUpLooksPath).Select(item =>new { item, index =  cmbPieceLooks.Items.Add(Path.GetFileName(item ?? "")) }).Where(
					item => (Path.GetFileName(item.item) == Settings.Default.PieceLook)).Select(item => item.index))
			{
				cmbPieceLooks.SelectedIndex = index;
			}
			if (File.Exists(_currentFileName))
			{
				OpenFile(_currentFileName, false);
			}
			else
			{
				Nuovo();
			}


			// The field is reset directly, bypassing the setter, so loading does not mark the
			// document dirty or alter the title. Interactive mode is turned on only after this
			// point.
			_haschanged = false;
			_isinteractive = true;
			_isfirstexec = false;

		}
        
		/// <summary>
		/// Copies board appearance from settings into the renderer: colours, margin, border and
		/// fairy info. It also sizes the renderer to a square matching the picture box width.
		/// </summary>
		private void ReloadBoardSettings()
		{
            // Sets the process working directory to the application folder, so any relative paths
            // used afterwards resolve there.
            Environment.CurrentDirectory = Application.StartupPath;
			var side = PictureBoard.Width;
			_myBoard.Size = new Size(side, side);
			_myBoard.ShowFairyInfos = Settings.Default.ShowFairyesInfoInBoard;
			_myBoard.WhiteCellsColor = Settings.Default.WhiteColor;
			_myBoard.BlackCellsColor = Settings.Default.BlackColor;
			_myBoard.MarginStyle.Visible = Settings.Default.Board_HasMargin;
			_myBoard.MarginStyle.Thick = Settings.Default.Board_MarginWidth;
			_myBoard.MarginStyle.Color = Settings.Default.Board_MarginColor;
			_myBoard.BorderStyle.Style = Settings.Default.Board_BorderStyle;
			_myBoard.BorderStyle.Width = Settings.Default.Board_BorderWidth;
			_myBoard.BorderStyle.Color = Settings.Default.Board_BorderColor;
		}

		/// <summary>
		/// Applies toolbar visibility and icon size from settings, then stacks the toolbars: the
		/// board toolbar sits one pixel below the main toolbar, and the drawing toolbar sits beside
		/// it on the same row.
		/// </summary>
		private void ReloadUserInterfaceSettings()
		{
			MainToolbar.Visible = Settings.Default.ShowMainToolbar;
			BoardToolbar.Visible = Settings.Default.ShowComposingToolbar;
			DrawingToolbar.Visible = Settings.Default.ShowDecoratorsToobar;

			lstDebugArea.Visible = Settings.Default.ShowEngineDebugArea;
			// "Small" gives 16 px and "Medium" 32 px; any other value, including an empty or
			// unknown setting, gives 64 px.
			MainToolbar.ImageScalingSize = (Settings.Default.ToolbarIconSize == "Small"
												? new Size(16, 16)
												: (Settings.Default.ToolbarIconSize == "Medium"
													? new Size(32, 32)
													: new Size(64, 64)));
			MainToolbar.Height = MainToolbar.ImageScalingSize.Height;
			// The other two toolbars copy the main toolbar's icon size and height, so all three
			// stay aligned.
			BoardToolbar.ImageScalingSize = new Size { Height = MainToolbar.ImageScalingSize.Height, Width = MainToolbar.ImageScalingSize.Width };
			BoardToolbar.Height = MainToolbar.Height;
			DrawingToolbar.ImageScalingSize = new Size { Height = MainToolbar.ImageScalingSize.Height, Width = MainToolbar.ImageScalingSize.Width };
			DrawingToolbar.Height = MainToolbar.Height;
			MainToolbar.Height = MainToolbar.ImageScalingSize.Height;
			BoardToolbar.Top = MainToolbar.Top + MainToolbar.Height + 1;
			DrawingToolbar.Top = BoardToolbar.Top;
			DrawingToolbar.Left = BoardToolbar.Left + BoardToolbar.Width + 1;
		}
        /// <summary>
        /// Attaches handlers to the menus, toolbars and editing controls. It runs once from the
        /// constructor, so calling it again would attach every handler twice.
        /// </summary>
        private void InitializeEvents()
        {
            InitPictureBoard();
            InitForm();
            InitMenuEvents();
            btnItaliano.Click += btnItaliano_Click;
            btnEnglish.Click += btnEnglish_Click;
            toolStripButtonFirst.Click += toolStripButtonFirst_Click;
            toolStripButtonLast.Click += toolStripButtonLast_Click;
            toolStripButtonNext.Click += toolStripButtonNext_Click;
            toolStripButtonPrevious.Click += toolStripButtonPrevious_Click;
            txtPosition.KeyPress += txtPosition_KeyPress;
            btnDatabase.Click += btnDatabase_Click;
            btnAddPosition.Click += btnAddPosition_Click;
            btnRemovePosition.Click += btnRemovePosition_Click;
            txtName.KeyUp += ComposerDataChanged;
            txtAddress.KeyUp += ComposerDataChanged;
            txtCity.KeyUp += ComposerDataChanged;
            txtPhone.KeyUp += ComposerDataChanged;
            lstComposers.SelectedIndexChanged += lstComposers_SelectedIndexChanged;
            cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged;
            txtMoves.TextChanged += txtMoves_TextChanged;
            txtDescStipulation.TextChanged += txtDescStipulation_TextChanged;
            txtData.ValueChanged += txtData_ValueChanged;
            btnAddTwin.Click += btnAddTwin_Click;
            btnRemoveTwins.Click += btnRemoveTwins_Click;
            btnMoveDownTwin.Click += btnMoveDownTwin_Click;
            btnMoveUpTwin.Click += btnMoveUpTwin_Click;
            btnAddCondition.Click += btnAddCondition_Click;
            btnRemoveCondition.Click += btnRemoveCondition_Click;
            btnMoveDownCondition.Click += btnMoveDownCondition_Click;
            btnMoveUpCondition.Click += btnMoveUpCondition_Click;
            btnAddComposer.Click += btnAddComposer_Click;
            btnRemoveComposer.Click += btnRemoveComposer_Click;
            btnMoveUpComposer.Click += btnMoveUpComposer_Click;
            btnMoveDownComposer.Click += btnMoveDownComposer_Click;

            // The text inputs and the condition combo all share one GotFocus handler.
            txtAddress.GotFocus += Control_GotFocus;
            txtCity.GotFocus += Control_GotFocus;
            txtDescStipulation.GotFocus += Control_GotFocus;
            txtMoves.GotFocus += Control_GotFocus;
            txtName.GotFocus += Control_GotFocus;
            txtPersonalID.GotFocus += Control_GotFocus;
            txtPhone.GotFocus += Control_GotFocus;
            txtPieces.GotFocus += Control_GotFocus;
            txtPosition.GotFocus += Control_GotFocus;
            txtPrizeDesc.GotFocus += Control_GotFocus;
            txtPrizeRank.GotFocus += Control_GotFocus;
            txtPublish.GotFocus += Control_GotFocus;
            txtSolution.GotFocus += Control_GotFocus;
            cmbConditions.GotFocus += Control_GotFocus;
            
           toolStripButtonSolve.Click+=toolStripButtonSolve_Click;
            problemSolveAsAfterKeyToolStripButton.Click += ProblemSolveAsAfterKeyToolStripButton_Click;
            toolStripButtonStopSolve.Click+=toolStripButtonStopSolve_Click;
            btnRotateCCW.Click+=btnRotateCCW_Click;
            btnRotateCW.Click+=btnRotateCW_Click;
            btnFlipH.Click+=btnFlipH_Click;
            btnFlipV.Click+=btnFlipV_Click;
            btnMoveDown.Click+=btnMoveDown_Click;
            btnMoveLeft.Click+=btnMoveLeft_Click;
            btnMoveRight.Click+=btnMoveRight_Click;
            btnMoveUp.Click+=btnMoveUp_Click;
            btnEraseBoard.Click+=btnEraseBoard_Click;
            btnReloadSavedPosition.Click+=btnReloadSavedPosition_Click;
            rdbMate.CheckedChanged+=StipObj_Changed;
            rdbStalemate.CheckedChanged+=StipObj_Changed;
            deleteToolStripMenuItem.Click+=deleteToolStripMenuItem_Click;
            // The composing context menu runs contextMenuStrip1_Closing whenever it closes.
            cellComposingMenu.Closing+=contextMenuStrip1_Closing;
            selectPieceToolStripMenuItem.Click+=selectPieceToolStripMenuItem_Click;
            txtSolution.SelectionChanged += txtSolution_SelectionChanged;
        }
		#endregion
    }
}
