namespace ScacchiPainter
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.printCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsNotationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsPictureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteDiagramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.problemSolverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTlbContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.composingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.stsVersione = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFEN = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtDateTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnSelectLanguage = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnItaliano = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.MainToolbar = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printCurrentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.copyAsNotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbPieceLooks = new System.Windows.Forms.ToolStripComboBox();
            this.btnWhiteColor = new System.Windows.Forms.ToolStripButton();
            this.btnBlackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrevious = new System.Windows.Forms.ToolStripButton();
            this.txtPosition = new System.Windows.Forms.ToolStripTextBox();
            this.lblPosition = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddPosition = new System.Windows.Forms.ToolStripButton();
            this.btnAddClone = new System.Windows.Forms.ToolStripButton();
            this.btnRemovePosition = new System.Windows.Forms.ToolStripButton();
            this.btnDatabase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.BoardToolbar = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSolve = new System.Windows.Forms.ToolStripButton();
            this.problemSolveAsAfterKeyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStopSolve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRotateCW = new System.Windows.Forms.ToolStripButton();
            this.btnRotateCCW = new System.Windows.Forms.ToolStripButton();
            this.btnFlipV = new System.Windows.Forms.ToolStripButton();
            this.btnFlipH = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.btnMoveRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEraseBoard = new System.Windows.Forms.ToolStripButton();
            this.btnReloadSavedPosition = new System.Windows.Forms.ToolStripButton();
            this.DrawingToolbar = new System.Windows.Forms.ToolStrip();
            this.btnMode = new System.Windows.Forms.ToolStripButton();
            this.btnDecoratorColorBorder = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemDecoratorsBorderColor = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDecoratorColorFill = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemDecoratorsFillColor = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelDecorators = new System.Windows.Forms.ToolStripSplitButton();
            this.clearAllDecoratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.flwImages = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbRotation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.PictureBoard = new System.Windows.Forms.PictureBox();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlSolutionsAndNote = new System.Windows.Forms.Panel();
            this.txtSolution = new System.Windows.Forms.RichTextBox();
            this.ctxSolution = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsEditor_Bold = new System.Windows.Forms.ToolStripButton();
            this.tsEditor_Italic = new System.Windows.Forms.ToolStripButton();
            this.tsEditor_Underline = new System.Windows.Forms.ToolStripButton();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstTwins = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAddTwin = new System.Windows.Forms.Button();
            this.btnRemoveTwins = new System.Windows.Forms.Button();
            this.btnMoveUpTwin = new System.Windows.Forms.Button();
            this.btnMoveDownTwin = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lstConditions = new System.Windows.Forms.ListBox();
            this.cmbConditions = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddCondition = new System.Windows.Forms.Button();
            this.btnRemoveCondition = new System.Windows.Forms.Button();
            this.btnMoveUpCondition = new System.Windows.Forms.Button();
            this.btnMoveDownCondition = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtDescStipulation = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMoves = new System.Windows.Forms.TextBox();
            this.rdbMate = new System.Windows.Forms.RadioButton();
            this.rdbStalemate = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPieces = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lstComposers = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddComposer = new System.Windows.Forms.Button();
            this.btnRemoveComposer = new System.Windows.Forms.Button();
            this.btnMoveUpComposer = new System.Windows.Forms.Button();
            this.btnMoveDownComposer = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPublish = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPersonalID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrizeDesc = new System.Windows.Forms.TextBox();
            this.txtPrizeRank = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lstTags = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnAddTag = new System.Windows.Forms.Button();
            this.btnRemoveTag = new System.Windows.Forms.Button();
            this.btnMoveUpTag = new System.Windows.Forms.Button();
            this.btnMoveDownTag = new System.Windows.Forms.Button();
            this.lstDebugArea = new System.Windows.Forms.ListBox();
            this.cellComposingMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fairyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPieceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neutralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCellDecoratorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.mnuTlbContext.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.MainToolbar.SuspendLayout();
            this.BoardToolbar.SuspendLayout();
            this.DrawingToolbar.SuspendLayout();
            this.panel6.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoard)).BeginInit();
            this.tabInfo.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSolutionsAndNote.SuspendLayout();
            this.ctxSolution.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.cellComposingMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ContextMenuStrip = this.mnuTlbContext;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.modifyToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileToolStripMenuItem,
            this.openToolStripMenuItem,
            this.recentToolStripMenuItem,
            this.toolStripMenuItem1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.importPositionToolStripMenuItem,
            this.exportPositionToolStripMenuItem,
            this.toolStripMenuItem2,
            this.printCurrentToolStripMenuItem,
            this.printAllToolStripMenuItem,
            this.toolStripMenuItem3,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newFileToolStripMenuItem
            // 
            this.newFileToolStripMenuItem.Name = "newFileToolStripMenuItem";
            this.newFileToolStripMenuItem.Text = "&Nuovo";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Apri...";
            // 
            // recentToolStripMenuItem
            // 
            this.recentToolStripMenuItem.Name = "recentToolStripMenuItem";
            this.recentToolStripMenuItem.Text = "File &recenti";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Salva";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.Save);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Salva &con nome...";
            // 
            // importPositionToolStripMenuItem
            // 
            this.importPositionToolStripMenuItem.Name = "importPositionToolStripMenuItem";
            this.importPositionToolStripMenuItem.Text = "&Importa posizioni...";
            this.importPositionToolStripMenuItem.Click += new System.EventHandler(this.importPositionToolStripMenuItem_Click);
            // 
            // exportPositionToolStripMenuItem
            // 
            this.exportPositionToolStripMenuItem.Name = "exportPositionToolStripMenuItem";
            this.exportPositionToolStripMenuItem.Text = "&Esporta posizione...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // printCurrentToolStripMenuItem
            // 
            this.printCurrentToolStripMenuItem.Name = "printCurrentToolStripMenuItem";
            this.printCurrentToolStripMenuItem.Text = "S&tampa posizione";
            // 
            // printAllToolStripMenuItem
            // 
            this.printAllToolStripMenuItem.Name = "printAllToolStripMenuItem";
            this.printAllToolStripMenuItem.Text = "Stampa t&utte le posizioni";
            this.printAllToolStripMenuItem.Click += new System.EventHandler(this.Stampa);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Text = "Es&ci";
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteDiagramToolStripMenuItem});
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Text = "&Modifica";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAsNotationToolStripMenuItem1,
            this.copyAsPictureToolStripMenuItem1});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "&Copia";
            // 
            // copyAsNotationToolStripMenuItem1
            // 
            this.copyAsNotationToolStripMenuItem1.Name = "copyAsNotationToolStripMenuItem1";
            this.copyAsNotationToolStripMenuItem1.Text = "Come &FEN";
            // 
            // copyAsPictureToolStripMenuItem1
            // 
            this.copyAsPictureToolStripMenuItem1.Name = "copyAsPictureToolStripMenuItem1";
            this.copyAsPictureToolStripMenuItem1.Text = "Come &immagine";
            // 
            // pasteDiagramToolStripMenuItem
            // 
            this.pasteDiagramToolStripMenuItem.Name = "pasteDiagramToolStripMenuItem";
            this.pasteDiagramToolStripMenuItem.Text = "&Incolla";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationToolStripMenuItem,
            this.fontsToolStripMenuItem,
            this.problemSolverToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Opzioni";
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Text = "&Configurazione...";
            // 
            // fontsToolStripMenuItem
            // 
            this.fontsToolStripMenuItem.Name = "fontsToolStripMenuItem";
            this.fontsToolStripMenuItem.Text = "Carattere della &soluzione...";
            this.fontsToolStripMenuItem.Click += new System.EventHandler(this.fontsToolStripMenuItem_Click);
            // 
            // problemSolverToolStripMenuItem
            // 
            this.problemSolverToolStripMenuItem.Name = "problemSolverToolStripMenuItem";
            this.problemSolverToolStripMenuItem.Text = "&Risolutore (Popeye)...";
            this.problemSolverToolStripMenuItem.Click += new System.EventHandler(this.problemSolverToolStripMenuItem_Click);
            // 
            // mnuTlbContext
            // 
            this.mnuTlbContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalToolStripMenuItem,
            this.composingToolStripMenuItem,
            this.drawingsToolStripMenuItem});
            this.mnuTlbContext.Name = "mnuTlbContext";
            this.mnuTlbContext.Size = new System.Drawing.Size(200, 70);
            this.mnuTlbContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuTlbContext_Opening);
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.CheckOnClick = true;
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Text = "Barra principale";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
            // 
            // composingToolStripMenuItem
            // 
            this.composingToolStripMenuItem.CheckOnClick = true;
            this.composingToolStripMenuItem.Name = "composingToolStripMenuItem";
            this.composingToolStripMenuItem.Text = "Barra di composizione";
            this.composingToolStripMenuItem.Click += new System.EventHandler(this.composingToolStripMenuItem_Click);
            // 
            // drawingsToolStripMenuItem
            // 
            this.drawingsToolStripMenuItem.CheckOnClick = true;
            this.drawingsToolStripMenuItem.Name = "drawingsToolStripMenuItem";
            this.drawingsToolStripMenuItem.Text = "Barra dei decoratori";
            this.drawingsToolStripMenuItem.Click += new System.EventHandler(this.drawingsToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsVersione,
            this.stsStatus,
            this.lblFEN,
            this.txtDateTime,
            this.btnSelectLanguage});
            this.statusStrip.Location = new System.Drawing.Point(0, 707);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // stsVersione
            // 
            this.stsVersione.Name = "stsVersione";
            this.stsVersione.Text = "Version:";
            // 
            // stsStatus
            // 
            this.stsStatus.Name = "stsStatus";
            this.stsStatus.Spring = true;
            // 
            // lblFEN
            // 
            this.lblFEN.Name = "lblFEN";
            // 
            // txtDateTime
            // 
            this.txtDateTime.Name = "txtDateTime";
            // 
            // btnSelectLanguage
            // 
            this.btnSelectLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSelectLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnItaliano,
            this.btnEnglish});
            this.btnSelectLanguage.Name = "btnSelectLanguage";
            this.btnSelectLanguage.Text = "Lingua";
            // 
            // btnItaliano
            // 
            this.btnItaliano.Name = "btnItaliano";
            this.btnItaliano.Text = "Italiano";
            // 
            // btnEnglish
            // 
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Text = "English";
            // 
            // MainToolbar
            // 
            this.MainToolbar.ContextMenuStrip = this.mnuTlbContext;
            this.MainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printCurrentToolStripButton,
            this.toolStripSeparator,
            this.copyToolStripButton,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.cmbPieceLooks,
            this.btnWhiteColor,
            this.btnBlackColor,
            this.toolStripSeparator2,
            this.toolStripButtonFirst,
            this.toolStripButtonPrevious,
            this.txtPosition,
            this.lblPosition,
            this.toolStripButtonNext,
            this.toolStripButtonLast,
            this.toolStripSeparator7,
            this.btnAddPosition,
            this.btnAddClone,
            this.btnRemovePosition,
            this.btnDatabase,
            this.toolStripSeparator3,
            this.helpToolStripButton});
            this.MainToolbar.Location = new System.Drawing.Point(0, 24);
            this.MainToolbar.Name = "MainToolbar";
            this.MainToolbar.Size = new System.Drawing.Size(1008, 25);
            this.MainToolbar.TabIndex = 1;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Text = "Nuovo";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Text = "Apri";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Text = "Salva";
            // 
            // printCurrentToolStripButton
            // 
            this.printCurrentToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.printCurrentToolStripButton.Name = "printCurrentToolStripButton";
            this.printCurrentToolStripButton.Text = "Stampa";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copyToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAsNotationToolStripMenuItem,
            this.copyAsPictureToolStripMenuItem});
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Text = "Copia";
            // 
            // copyAsNotationToolStripMenuItem
            // 
            this.copyAsNotationToolStripMenuItem.Name = "copyAsNotationToolStripMenuItem";
            this.copyAsNotationToolStripMenuItem.Text = "Come FEN";
            // 
            // copyAsPictureToolStripMenuItem
            // 
            this.copyAsPictureToolStripMenuItem.Name = "copyAsPictureToolStripMenuItem";
            this.copyAsPictureToolStripMenuItem.Text = "Come immagine";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Pezzi:";
            // 
            // cmbPieceLooks
            // 
            this.cmbPieceLooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPieceLooks.Name = "cmbPieceLooks";
            this.cmbPieceLooks.Size = new System.Drawing.Size(70, 25);
            // 
            // btnWhiteColor
            // 
            this.btnWhiteColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnWhiteColor.Name = "btnWhiteColor";
            this.btnWhiteColor.Text = "Bianche";
            this.btnWhiteColor.ToolTipText = "Colore delle case bianche";
            // 
            // btnBlackColor
            // 
            this.btnBlackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnBlackColor.ForeColor = System.Drawing.Color.White;
            this.btnBlackColor.Name = "btnBlackColor";
            this.btnBlackColor.Text = "Nere";
            this.btnBlackColor.ToolTipText = "Colore delle case nere";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButtonFirst
            // 
            this.toolStripButtonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFirst.Name = "toolStripButtonFirst";
            this.toolStripButtonFirst.Text = "|<";
            this.toolStripButtonFirst.ToolTipText = "Prima posizione";
            // 
            // toolStripButtonPrevious
            // 
            this.toolStripButtonPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrevious.Name = "toolStripButtonPrevious";
            this.toolStripButtonPrevious.Text = "<";
            this.toolStripButtonPrevious.ToolTipText = "Posizione precedente";
            // 
            // txtPosition
            // 
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(30, 25);
            this.txtPosition.Text = "1";
            // 
            // lblPosition
            // 
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Text = "of 1";
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Text = ">";
            this.toolStripButtonNext.ToolTipText = "Posizione successiva";
            // 
            // toolStripButtonLast
            // 
            this.toolStripButtonLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLast.Name = "toolStripButtonLast";
            this.toolStripButtonLast.Text = ">|";
            this.toolStripButtonLast.ToolTipText = "Ultima posizione";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // btnAddPosition
            // 
            this.btnAddPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddPosition.Name = "btnAddPosition";
            this.btnAddPosition.Text = "Vuota";
            this.btnAddPosition.ToolTipText = "Aggiungi una posizione vuota";
            // 
            // btnAddClone
            // 
            this.btnAddClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAddClone.Name = "btnAddClone";
            this.btnAddClone.Text = "Clona";
            this.btnAddClone.ToolTipText = "Aggiungi una copia della posizione";
            // 
            // btnRemovePosition
            // 
            this.btnRemovePosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRemovePosition.Name = "btnRemovePosition";
            this.btnRemovePosition.Text = "Elimina";
            this.btnRemovePosition.ToolTipText = "Elimina la posizione";
            // 
            // btnDatabase
            // 
            this.btnDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Text = "Lista";
            this.btnDatabase.ToolTipText = "Elenco delle posizioni";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Text = "?";
            // 
            // BoardToolbar
            // 
            this.BoardToolbar.ContextMenuStrip = this.mnuTlbContext;
            this.BoardToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSolve,
            this.problemSolveAsAfterKeyToolStripButton,
            this.toolStripButtonStopSolve,
            this.toolStripSeparator4,
            this.btnRotateCW,
            this.btnRotateCCW,
            this.btnFlipV,
            this.btnFlipH,
            this.toolStripSeparator5,
            this.btnMoveUp,
            this.btnMoveDown,
            this.btnMoveLeft,
            this.btnMoveRight,
            this.toolStripSeparator6,
            this.btnEraseBoard,
            this.btnReloadSavedPosition});
            this.BoardToolbar.Location = new System.Drawing.Point(0, 49);
            this.BoardToolbar.Name = "BoardToolbar";
            this.BoardToolbar.Size = new System.Drawing.Size(1008, 25);
            this.BoardToolbar.TabIndex = 2;
            // 
            // toolStripButtonSolve
            // 
            this.toolStripButtonSolve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSolve.Name = "toolStripButtonSolve";
            this.toolStripButtonSolve.Text = "Risolvi";
            // 
            // problemSolveAsAfterKeyToolStripButton
            // 
            this.problemSolveAsAfterKeyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.problemSolveAsAfterKeyToolStripButton.Name = "problemSolveAsAfterKeyToolStripButton";
            this.problemSolveAsAfterKeyToolStripButton.Text = "Dopo la chiave";
            this.problemSolveAsAfterKeyToolStripButton.ToolTipText = "Risolvi dopo la chiave";
            // 
            // toolStripButtonStopSolve
            // 
            this.toolStripButtonStopSolve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonStopSolve.Enabled = false;
            this.toolStripButtonStopSolve.Name = "toolStripButtonStopSolve";
            this.toolStripButtonStopSolve.Text = "Ferma";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // btnRotateCW
            // 
            this.btnRotateCW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRotateCW.Name = "btnRotateCW";
            this.btnRotateCW.Text = "Ruota orario";
            // 
            // btnRotateCCW
            // 
            this.btnRotateCCW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRotateCCW.Name = "btnRotateCCW";
            this.btnRotateCCW.Text = "Ruota antiorario";
            // 
            // btnFlipV
            // 
            this.btnFlipV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFlipV.Name = "btnFlipV";
            this.btnFlipV.Text = "Rifletti V";
            // 
            // btnFlipH
            // 
            this.btnFlipH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFlipH.Name = "btnFlipH";
            this.btnFlipH.Text = "Rifletti O";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Text = "↑";
            this.btnMoveUp.ToolTipText = "Sposta su";
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Text = "↓";
            this.btnMoveDown.ToolTipText = "Sposta giù";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Text = "←";
            this.btnMoveLeft.ToolTipText = "Sposta a sinistra";
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Text = "→";
            this.btnMoveRight.ToolTipText = "Sposta a destra";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // btnEraseBoard
            // 
            this.btnEraseBoard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEraseBoard.Name = "btnEraseBoard";
            this.btnEraseBoard.Text = "Svuota";
            // 
            // btnReloadSavedPosition
            // 
            this.btnReloadSavedPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnReloadSavedPosition.Name = "btnReloadSavedPosition";
            this.btnReloadSavedPosition.Text = "Ricarica";
            // 
            // DrawingToolbar
            // 
            this.DrawingToolbar.ContextMenuStrip = this.mnuTlbContext;
            this.DrawingToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMode,
            this.btnDecoratorColorBorder,
            this.btnDecoratorColorFill,
            this.btnCancelDecorators});
            this.DrawingToolbar.Location = new System.Drawing.Point(0, 74);
            this.DrawingToolbar.Name = "DrawingToolbar";
            this.DrawingToolbar.Size = new System.Drawing.Size(1008, 25);
            this.DrawingToolbar.TabIndex = 3;
            // 
            // btnMode
            // 
            this.btnMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMode.Name = "btnMode";
            this.btnMode.Text = "Modalità";
            this.btnMode.Visible = false;
            // 
            // btnDecoratorColorBorder
            // 
            this.btnDecoratorColorBorder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDecoratorColorBorder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDecoratorsBorderColor});
            this.btnDecoratorColorBorder.Name = "btnDecoratorColorBorder";
            this.btnDecoratorColorBorder.Text = "Bordo casa";
            this.btnDecoratorColorBorder.ButtonClick += new System.EventHandler(this.btnDecoratorColorBorder_ButtonClick);
            // 
            // toolStripMenuItemDecoratorsBorderColor
            // 
            this.toolStripMenuItemDecoratorsBorderColor.Name = "toolStripMenuItemDecoratorsBorderColor";
            this.toolStripMenuItemDecoratorsBorderColor.Text = "Colore del bordo...";
            this.toolStripMenuItemDecoratorsBorderColor.Click += new System.EventHandler(this.toolStripMenuItemDecoratorsBorderColor_Click);
            // 
            // btnDecoratorColorFill
            // 
            this.btnDecoratorColorFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDecoratorColorFill.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDecoratorsFillColor});
            this.btnDecoratorColorFill.Name = "btnDecoratorColorFill";
            this.btnDecoratorColorFill.Text = "Riempimento casa";
            this.btnDecoratorColorFill.ButtonClick += new System.EventHandler(this.btnDecoratorColorFill_ButtonClick);
            // 
            // toolStripMenuItemDecoratorsFillColor
            // 
            this.toolStripMenuItemDecoratorsFillColor.Name = "toolStripMenuItemDecoratorsFillColor";
            this.toolStripMenuItemDecoratorsFillColor.Text = "Colore di riempimento...";
            this.toolStripMenuItemDecoratorsFillColor.Click += new System.EventHandler(this.toolStripMenuItemDecoratorsFillColor_Click);
            // 
            // btnCancelDecorators
            // 
            this.btnCancelDecorators.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancelDecorators.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAllDecoratorToolStripMenuItem});
            this.btnCancelDecorators.Name = "btnCancelDecorators";
            this.btnCancelDecorators.Text = "Cancella decoratori";
            this.btnCancelDecorators.ButtonClick += new System.EventHandler(this.btnCancelDecorators_Click);
            // 
            // clearAllDecoratorToolStripMenuItem
            // 
            this.clearAllDecoratorToolStripMenuItem.Name = "clearAllDecoratorToolStripMenuItem";
            this.clearAllDecoratorToolStripMenuItem.Text = "Cancella tutti i decoratori";
            this.clearAllDecoratorToolStripMenuItem.Click += new System.EventHandler(this.clearAllDecoratorToolStripMenuItem_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.splitContainer);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 99);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1008, 608);
            this.panel6.TabIndex = 4;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.flwImages);
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Controls.Add(this.pnlDetails);
            this.splitContainer.Panel1.Controls.Add(this.PictureBoard);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tabInfo);
            this.splitContainer.Panel2.Controls.Add(this.lstDebugArea);
            this.splitContainer.Size = new System.Drawing.Size(1008, 608);
            this.splitContainer.SplitterDistance = 400;
            this.splitContainer.TabIndex = 0;
            // 
            // flwImages
            // 
            this.flwImages.AutoScroll = true;
            this.flwImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwImages.Location = new System.Drawing.Point(0, 451);
            this.flwImages.Name = "flwImages";
            this.flwImages.Size = new System.Drawing.Size(400, 157);
            this.flwImages.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbRotation);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 422);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 29);
            this.panel1.TabIndex = 2;
            // 
            // cmbRotation
            // 
            this.cmbRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRotation.FormattingEnabled = true;
            this.cmbRotation.Location = new System.Drawing.Point(125, 4);
            this.cmbRotation.Name = "cmbRotation";
            this.cmbRotation.Size = new System.Drawing.Size(150, 21);
            this.cmbRotation.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Rotazione dei pezzi:";
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.lblDetails);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetails.Location = new System.Drawing.Point(0, 400);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(400, 22);
            this.pnlDetails.TabIndex = 1;
            // 
            // lblDetails
            // 
            this.lblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails.Location = new System.Drawing.Point(0, 0);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(400, 22);
            this.lblDetails.TabIndex = 0;
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoard
            // 
            this.PictureBoard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.PictureBoard.Location = new System.Drawing.Point(0, 0);
            this.PictureBoard.Name = "PictureBoard";
            this.PictureBoard.Size = new System.Drawing.Size(400, 400);
            this.PictureBoard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoard.TabIndex = 0;
            this.PictureBoard.TabStop = false;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.tabPage2);
            this.tabInfo.Controls.Add(this.tabPage1);
            this.tabInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInfo.Location = new System.Drawing.Point(0, 0);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(604, 508);
            this.tabInfo.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlSolutionsAndNote);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(596, 482);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Problema";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlSolutionsAndNote
            // 
            this.pnlSolutionsAndNote.Controls.Add(this.txtSolution);
            this.pnlSolutionsAndNote.Controls.Add(this.toolStrip1);
            this.pnlSolutionsAndNote.Controls.Add(this.label12);
            this.pnlSolutionsAndNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSolutionsAndNote.Location = new System.Drawing.Point(3, 293);
            this.pnlSolutionsAndNote.Name = "pnlSolutionsAndNote";
            this.pnlSolutionsAndNote.Size = new System.Drawing.Size(590, 186);
            this.pnlSolutionsAndNote.TabIndex = 3;
            // 
            // txtSolution
            // 
            this.txtSolution.ContextMenuStrip = this.ctxSolution;
            this.txtSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSolution.Location = new System.Drawing.Point(0, 43);
            this.txtSolution.Name = "txtSolution";
            this.txtSolution.Size = new System.Drawing.Size(590, 143);
            this.txtSolution.TabIndex = 2;
            this.txtSolution.Text = "";
            // 
            // ctxSolution
            // 
            this.ctxSolution.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem});
            this.ctxSolution.Name = "ctxSolution";
            this.ctxSolution.Size = new System.Drawing.Size(120, 70);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Text = "Taglia";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Text = "Copia";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "Incolla";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsEditor_Bold,
            this.tsEditor_Italic,
            this.tsEditor_Underline});
            this.toolStrip1.Location = new System.Drawing.Point(0, 18);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(590, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // tsEditor_Bold
            // 
            this.tsEditor_Bold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEditor_Bold.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsEditor_Bold.Name = "tsEditor_Bold";
            this.tsEditor_Bold.Text = "G";
            this.tsEditor_Bold.ToolTipText = "Grassetto";
            this.tsEditor_Bold.Click += new System.EventHandler(this.tsEditor_Bold_Click);
            // 
            // tsEditor_Italic
            // 
            this.tsEditor_Italic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEditor_Italic.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.tsEditor_Italic.Name = "tsEditor_Italic";
            this.tsEditor_Italic.Text = "C";
            this.tsEditor_Italic.ToolTipText = "Corsivo";
            this.tsEditor_Italic.Click += new System.EventHandler(this.tsEditor_Italic_Click);
            // 
            // tsEditor_Underline
            // 
            this.tsEditor_Underline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsEditor_Underline.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.tsEditor_Underline.Name = "tsEditor_Underline";
            this.tsEditor_Underline.Text = "S";
            this.tsEditor_Underline.ToolTipText = "Sottolineato";
            this.tsEditor_Underline.Click += new System.EventHandler(this.tsEditor_Underline_Click);
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(590, 18);
            this.label12.TabIndex = 0;
            this.label12.Text = "Soluzione e note:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstTwins);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 193);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(590, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gemelli";
            // 
            // lstTwins
            // 
            this.lstTwins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTwins.FormattingEnabled = true;
            this.lstTwins.IntegralHeight = false;
            this.lstTwins.Location = new System.Drawing.Point(3, 16);
            this.lstTwins.Name = "lstTwins";
            this.lstTwins.Size = new System.Drawing.Size(554, 81);
            this.lstTwins.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAddTwin);
            this.panel2.Controls.Add(this.btnRemoveTwins);
            this.panel2.Controls.Add(this.btnMoveUpTwin);
            this.panel2.Controls.Add(this.btnMoveDownTwin);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(557, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 81);
            this.panel2.TabIndex = 1;
            // 
            // btnAddTwin
            // 
            this.btnAddTwin.Location = new System.Drawing.Point(3, 0);
            this.btnAddTwin.Name = "btnAddTwin";
            this.btnAddTwin.Size = new System.Drawing.Size(26, 20);
            this.btnAddTwin.TabIndex = 0;
            this.btnAddTwin.Text = "+";
            this.btnAddTwin.UseVisualStyleBackColor = true;
            // 
            // btnRemoveTwins
            // 
            this.btnRemoveTwins.Location = new System.Drawing.Point(3, 20);
            this.btnRemoveTwins.Name = "btnRemoveTwins";
            this.btnRemoveTwins.Size = new System.Drawing.Size(26, 20);
            this.btnRemoveTwins.TabIndex = 1;
            this.btnRemoveTwins.Text = "-";
            this.btnRemoveTwins.UseVisualStyleBackColor = true;
            // 
            // btnMoveUpTwin
            // 
            this.btnMoveUpTwin.Location = new System.Drawing.Point(3, 40);
            this.btnMoveUpTwin.Name = "btnMoveUpTwin";
            this.btnMoveUpTwin.Size = new System.Drawing.Size(26, 20);
            this.btnMoveUpTwin.TabIndex = 2;
            this.btnMoveUpTwin.Text = "↑";
            this.btnMoveUpTwin.UseVisualStyleBackColor = true;
            // 
            // btnMoveDownTwin
            // 
            this.btnMoveDownTwin.Location = new System.Drawing.Point(3, 60);
            this.btnMoveDownTwin.Name = "btnMoveDownTwin";
            this.btnMoveDownTwin.Size = new System.Drawing.Size(26, 20);
            this.btnMoveDownTwin.TabIndex = 3;
            this.btnMoveDownTwin.Text = "↓";
            this.btnMoveDownTwin.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lstConditions);
            this.groupBox4.Controls.Add(this.cmbConditions);
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 78);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(590, 115);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Condizioni";
            // 
            // lstConditions
            // 
            this.lstConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstConditions.FormattingEnabled = true;
            this.lstConditions.IntegralHeight = false;
            this.lstConditions.Location = new System.Drawing.Point(3, 37);
            this.lstConditions.Name = "lstConditions";
            this.lstConditions.Size = new System.Drawing.Size(554, 75);
            this.lstConditions.TabIndex = 1;
            // 
            // cmbConditions
            // 
            this.cmbConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbConditions.FormattingEnabled = true;
            this.cmbConditions.Location = new System.Drawing.Point(3, 16);
            this.cmbConditions.Name = "cmbConditions";
            this.cmbConditions.Size = new System.Drawing.Size(554, 21);
            this.cmbConditions.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAddCondition);
            this.panel4.Controls.Add(this.btnRemoveCondition);
            this.panel4.Controls.Add(this.btnMoveUpCondition);
            this.panel4.Controls.Add(this.btnMoveDownCondition);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(557, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(30, 96);
            this.panel4.TabIndex = 2;
            // 
            // btnAddCondition
            // 
            this.btnAddCondition.Location = new System.Drawing.Point(3, 0);
            this.btnAddCondition.Name = "btnAddCondition";
            this.btnAddCondition.Size = new System.Drawing.Size(26, 20);
            this.btnAddCondition.TabIndex = 0;
            this.btnAddCondition.Text = "+";
            this.btnAddCondition.UseVisualStyleBackColor = true;
            // 
            // btnRemoveCondition
            // 
            this.btnRemoveCondition.Location = new System.Drawing.Point(3, 20);
            this.btnRemoveCondition.Name = "btnRemoveCondition";
            this.btnRemoveCondition.Size = new System.Drawing.Size(26, 20);
            this.btnRemoveCondition.TabIndex = 1;
            this.btnRemoveCondition.Text = "-";
            this.btnRemoveCondition.UseVisualStyleBackColor = true;
            // 
            // btnMoveUpCondition
            // 
            this.btnMoveUpCondition.Location = new System.Drawing.Point(3, 40);
            this.btnMoveUpCondition.Name = "btnMoveUpCondition";
            this.btnMoveUpCondition.Size = new System.Drawing.Size(26, 20);
            this.btnMoveUpCondition.TabIndex = 2;
            this.btnMoveUpCondition.Text = "↑";
            this.btnMoveUpCondition.UseVisualStyleBackColor = true;
            // 
            // btnMoveDownCondition
            // 
            this.btnMoveDownCondition.Location = new System.Drawing.Point(3, 60);
            this.btnMoveDownCondition.Name = "btnMoveDownCondition";
            this.btnMoveDownCondition.Size = new System.Drawing.Size(26, 20);
            this.btnMoveDownCondition.TabIndex = 3;
            this.btnMoveDownCondition.Text = "↓";
            this.btnMoveDownCondition.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbType);
            this.groupBox3.Controls.Add(this.txtDescStipulation);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtMoves);
            this.groupBox3.Controls.Add(this.rdbMate);
            this.groupBox3.Controls.Add(this.rdbStalemate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtPieces);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(590, 75);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Enunciato";
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(8, 19);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(250, 21);
            this.cmbType.TabIndex = 0;
            // 
            // txtDescStipulation
            // 
            this.txtDescStipulation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescStipulation.Location = new System.Drawing.Point(264, 19);
            this.txtDescStipulation.Name = "txtDescStipulation";
            this.txtDescStipulation.Size = new System.Drawing.Size(318, 20);
            this.txtDescStipulation.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Mosse:";
            // 
            // txtMoves
            // 
            this.txtMoves.Location = new System.Drawing.Point(60, 46);
            this.txtMoves.Name = "txtMoves";
            this.txtMoves.Size = new System.Drawing.Size(50, 20);
            this.txtMoves.TabIndex = 3;
            // 
            // rdbMate
            // 
            this.rdbMate.AutoSize = true;
            this.rdbMate.Checked = true;
            this.rdbMate.Location = new System.Drawing.Point(125, 47);
            this.rdbMate.Name = "rdbMate";
            this.rdbMate.Size = new System.Drawing.Size(55, 17);
            this.rdbMate.TabIndex = 4;
            this.rdbMate.TabStop = true;
            this.rdbMate.Text = "Matto";
            this.rdbMate.UseVisualStyleBackColor = true;
            // 
            // rdbStalemate
            // 
            this.rdbStalemate.AutoSize = true;
            this.rdbStalemate.Location = new System.Drawing.Point(190, 47);
            this.rdbStalemate.Name = "rdbStalemate";
            this.rdbStalemate.Size = new System.Drawing.Size(55, 17);
            this.rdbStalemate.TabIndex = 5;
            this.rdbStalemate.Text = "Stallo";
            this.rdbStalemate.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(264, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Pezzi:";
            // 
            // txtPieces
            // 
            this.txtPieces.Location = new System.Drawing.Point(310, 46);
            this.txtPieces.Name = "txtPieces";
            this.txtPieces.Size = new System.Drawing.Size(70, 20);
            this.txtPieces.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lstComposers);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtAddress);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtCity);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtPhone);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtPublish);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.txtData);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtPersonalID);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtPrizeDesc);
            this.tabPage1.Controls.Add(this.txtPrizeRank);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.txtTag);
            this.tabPage1.Controls.Add(this.lstTags);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(596, 482);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Autori e fonte";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lstComposers
            // 
            this.lstComposers.FormattingEnabled = true;
            this.lstComposers.IntegralHeight = false;
            this.lstComposers.Location = new System.Drawing.Point(8, 8);
            this.lstComposers.Name = "lstComposers";
            this.lstComposers.Size = new System.Drawing.Size(200, 100);
            this.lstComposers.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddComposer);
            this.panel3.Controls.Add(this.btnRemoveComposer);
            this.panel3.Controls.Add(this.btnMoveUpComposer);
            this.panel3.Controls.Add(this.btnMoveDownComposer);
            this.panel3.Location = new System.Drawing.Point(210, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(30, 100);
            this.panel3.TabIndex = 1;
            // 
            // btnAddComposer
            // 
            this.btnAddComposer.Location = new System.Drawing.Point(2, 0);
            this.btnAddComposer.Name = "btnAddComposer";
            this.btnAddComposer.Size = new System.Drawing.Size(26, 20);
            this.btnAddComposer.TabIndex = 0;
            this.btnAddComposer.Text = "+";
            this.btnAddComposer.UseVisualStyleBackColor = true;
            // 
            // btnRemoveComposer
            // 
            this.btnRemoveComposer.Location = new System.Drawing.Point(2, 20);
            this.btnRemoveComposer.Name = "btnRemoveComposer";
            this.btnRemoveComposer.Size = new System.Drawing.Size(26, 20);
            this.btnRemoveComposer.TabIndex = 1;
            this.btnRemoveComposer.Text = "-";
            this.btnRemoveComposer.UseVisualStyleBackColor = true;
            // 
            // btnMoveUpComposer
            // 
            this.btnMoveUpComposer.Location = new System.Drawing.Point(2, 40);
            this.btnMoveUpComposer.Name = "btnMoveUpComposer";
            this.btnMoveUpComposer.Size = new System.Drawing.Size(26, 20);
            this.btnMoveUpComposer.TabIndex = 2;
            this.btnMoveUpComposer.Text = "↑";
            this.btnMoveUpComposer.UseVisualStyleBackColor = true;
            // 
            // btnMoveDownComposer
            // 
            this.btnMoveDownComposer.Location = new System.Drawing.Point(2, 60);
            this.btnMoveDownComposer.Name = "btnMoveDownComposer";
            this.btnMoveDownComposer.Size = new System.Drawing.Size(26, 20);
            this.btnMoveDownComposer.TabIndex = 3;
            this.btnMoveDownComposer.Text = "↓";
            this.btnMoveDownComposer.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(248, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nome:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(320, 8);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(268, 20);
            this.txtName.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Indirizzo:";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.Location = new System.Drawing.Point(320, 34);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(268, 20);
            this.txtAddress.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(248, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Città:";
            // 
            // txtCity
            // 
            this.txtCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCity.Location = new System.Drawing.Point(320, 60);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(268, 20);
            this.txtCity.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(248, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Telefono:";
            // 
            // txtPhone
            // 
            this.txtPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPhone.Location = new System.Drawing.Point(320, 86);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(268, 20);
            this.txtPhone.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 127);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Fonte:";
            // 
            // txtPublish
            // 
            this.txtPublish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPublish.Location = new System.Drawing.Point(90, 124);
            this.txtPublish.Name = "txtPublish";
            this.txtPublish.Size = new System.Drawing.Size(498, 20);
            this.txtPublish.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 153);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Data:";
            // 
            // txtData
            // 
            this.txtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtData.Location = new System.Drawing.Point(90, 150);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(118, 20);
            this.txtData.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(248, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "ID personale:";
            // 
            // txtPersonalID
            // 
            this.txtPersonalID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPersonalID.Location = new System.Drawing.Point(320, 150);
            this.txtPersonalID.Name = "txtPersonalID";
            this.txtPersonalID.Size = new System.Drawing.Size(268, 20);
            this.txtPersonalID.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Premio, rango:";
            // 
            // txtPrizeDesc
            // 
            this.txtPrizeDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrizeDesc.Location = new System.Drawing.Point(90, 176);
            this.txtPrizeDesc.Name = "txtPrizeDesc";
            this.txtPrizeDesc.Size = new System.Drawing.Size(442, 20);
            this.txtPrizeDesc.TabIndex = 17;
            // 
            // txtPrizeRank
            // 
            this.txtPrizeRank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrizeRank.Location = new System.Drawing.Point(538, 176);
            this.txtPrizeRank.Name = "txtPrizeRank";
            this.txtPrizeRank.Size = new System.Drawing.Size(50, 20);
            this.txtPrizeRank.TabIndex = 18;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 205);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "Tag:";
            // 
            // txtTag
            // 
            this.txtTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTag.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTag.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtTag.Location = new System.Drawing.Point(90, 202);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(462, 20);
            this.txtTag.TabIndex = 20;
            // 
            // lstTags
            // 
            this.lstTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTags.FormattingEnabled = true;
            this.lstTags.IntegralHeight = false;
            this.lstTags.Location = new System.Drawing.Point(90, 228);
            this.lstTags.Name = "lstTags";
            this.lstTags.Size = new System.Drawing.Size(462, 246);
            this.lstTags.TabIndex = 21;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.btnAddTag);
            this.panel5.Controls.Add(this.btnRemoveTag);
            this.panel5.Controls.Add(this.btnMoveUpTag);
            this.panel5.Controls.Add(this.btnMoveDownTag);
            this.panel5.Location = new System.Drawing.Point(558, 202);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(30, 100);
            this.panel5.TabIndex = 22;
            // 
            // btnAddTag
            // 
            this.btnAddTag.Location = new System.Drawing.Point(2, 0);
            this.btnAddTag.Name = "btnAddTag";
            this.btnAddTag.Size = new System.Drawing.Size(26, 20);
            this.btnAddTag.TabIndex = 0;
            this.btnAddTag.Text = "+";
            this.btnAddTag.UseVisualStyleBackColor = true;
            this.btnAddTag.Click += new System.EventHandler(this.btnAddTag_Click);
            // 
            // btnRemoveTag
            // 
            this.btnRemoveTag.Location = new System.Drawing.Point(2, 20);
            this.btnRemoveTag.Name = "btnRemoveTag";
            this.btnRemoveTag.Size = new System.Drawing.Size(26, 20);
            this.btnRemoveTag.TabIndex = 1;
            this.btnRemoveTag.Text = "-";
            this.btnRemoveTag.UseVisualStyleBackColor = true;
            this.btnRemoveTag.Click += new System.EventHandler(this.btnRemoveTag_Click);
            // 
            // btnMoveUpTag
            // 
            this.btnMoveUpTag.Location = new System.Drawing.Point(2, 40);
            this.btnMoveUpTag.Name = "btnMoveUpTag";
            this.btnMoveUpTag.Size = new System.Drawing.Size(26, 20);
            this.btnMoveUpTag.TabIndex = 2;
            this.btnMoveUpTag.Text = "↑";
            this.btnMoveUpTag.UseVisualStyleBackColor = true;
            this.btnMoveUpTag.Click += new System.EventHandler(this.btnMoveUpTag_Click);
            // 
            // btnMoveDownTag
            // 
            this.btnMoveDownTag.Location = new System.Drawing.Point(2, 60);
            this.btnMoveDownTag.Name = "btnMoveDownTag";
            this.btnMoveDownTag.Size = new System.Drawing.Size(26, 20);
            this.btnMoveDownTag.TabIndex = 3;
            this.btnMoveDownTag.Text = "↓";
            this.btnMoveDownTag.UseVisualStyleBackColor = true;
            this.btnMoveDownTag.Click += new System.EventHandler(this.btnMoveDownTag_Click);
            // 
            // lstDebugArea
            // 
            this.lstDebugArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstDebugArea.FormattingEnabled = true;
            this.lstDebugArea.IntegralHeight = false;
            this.lstDebugArea.Location = new System.Drawing.Point(0, 508);
            this.lstDebugArea.Name = "lstDebugArea";
            this.lstDebugArea.Size = new System.Drawing.Size(604, 100);
            this.lstDebugArea.TabIndex = 1;
            // 
            // cellComposingMenu
            // 
            this.cellComposingMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.fairyToolStripMenuItem,
            this.setColorToolStripMenuItem,
            this.setRotationToolStripMenuItem,
            this.markCellToolStripMenuItem,
            this.clearCellDecoratorsToolStripMenuItem});
            this.cellComposingMenu.Name = "cellComposingMenu";
            this.cellComposingMenu.Size = new System.Drawing.Size(220, 136);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = "Elimina pezzo";
            // 
            // fairyToolStripMenuItem
            // 
            this.fairyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectConditionToolStripMenuItem,
            this.selectPieceToolStripMenuItem});
            this.fairyToolStripMenuItem.Name = "fairyToolStripMenuItem";
            this.fairyToolStripMenuItem.Text = "Eterodosso";
            // 
            // selectConditionToolStripMenuItem
            // 
            this.selectConditionToolStripMenuItem.Name = "selectConditionToolStripMenuItem";
            this.selectConditionToolStripMenuItem.Text = "Attributo";
            // 
            // selectPieceToolStripMenuItem
            // 
            this.selectPieceToolStripMenuItem.Name = "selectPieceToolStripMenuItem";
            this.selectPieceToolStripMenuItem.Text = "Tipo di pezzo...";
            // 
            // setColorToolStripMenuItem
            // 
            this.setColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.whiteToolStripMenuItem,
            this.blackToolStripMenuItem,
            this.neutralToolStripMenuItem});
            this.setColorToolStripMenuItem.Name = "setColorToolStripMenuItem";
            this.setColorToolStripMenuItem.Text = "Colore";
            // 
            // whiteToolStripMenuItem
            // 
            this.whiteToolStripMenuItem.Name = "whiteToolStripMenuItem";
            this.whiteToolStripMenuItem.Text = "Bianco";
            this.whiteToolStripMenuItem.Click += new System.EventHandler(this.whiteToolStripMenuItem_Click);
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Text = "Nero";
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            // 
            // neutralToolStripMenuItem
            // 
            this.neutralToolStripMenuItem.Name = "neutralToolStripMenuItem";
            this.neutralToolStripMenuItem.Text = "Neutro";
            this.neutralToolStripMenuItem.Click += new System.EventHandler(this.neutralToolStripMenuItem_Click);
            // 
            // setRotationToolStripMenuItem
            // 
            this.setRotationToolStripMenuItem.Name = "setRotationToolStripMenuItem";
            this.setRotationToolStripMenuItem.Text = "Rotazione";
            // 
            // markCellToolStripMenuItem
            // 
            this.markCellToolStripMenuItem.Name = "markCellToolStripMenuItem";
            this.markCellToolStripMenuItem.Text = "Decoratori della casa...";
            this.markCellToolStripMenuItem.Click += new System.EventHandler(this.markCellToolStripMenuItem_Click);
            // 
            // clearCellDecoratorsToolStripMenuItem
            // 
            this.clearCellDecoratorsToolStripMenuItem.Name = "clearCellDecoratorsToolStripMenuItem";
            this.clearCellDecoratorsToolStripMenuItem.Text = "Cancella i decoratori della casa";
            this.clearCellDecoratorsToolStripMenuItem.Click += new System.EventHandler(this.clearCellDecoratorsToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.DrawingToolbar);
            this.Controls.Add(this.BoardToolbar);
            this.Controls.Add(this.MainToolbar);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Scacchi Painter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.mnuTlbContext.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.MainToolbar.ResumeLayout(false);
            this.MainToolbar.PerformLayout();
            this.BoardToolbar.ResumeLayout(false);
            this.BoardToolbar.PerformLayout();
            this.DrawingToolbar.ResumeLayout(false);
            this.DrawingToolbar.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoard)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlSolutionsAndNote.ResumeLayout(false);
            this.pnlSolutionsAndNote.PerformLayout();
            this.ctxSolution.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.cellComposingMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
