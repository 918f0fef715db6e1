namespace ScacchiPainter
{
    partial class FrmConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
            this.chkBoardMargin = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMarginSize = new System.Windows.Forms.TrackBar();
            this.lblMargineSize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMarginColor = new System.Windows.Forms.Button();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblBorderSize = new System.Windows.Forms.Label();
            this.tbBorderSize = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBorderStyle = new System.Windows.Forms.ComboBox();
            this.chkShortNotation = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkFairyInfo = new System.Windows.Forms.CheckBox();
            this.cmbIconSize = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnBP = new System.Windows.Forms.Button();
            this.btnBS = new System.Windows.Forms.Button();
            this.btnBB = new System.Windows.Forms.Button();
            this.btnBR = new System.Windows.Forms.Button();
            this.btnBQ = new System.Windows.Forms.Button();
            this.btnBK = new System.Windows.Forms.Button();
            this.btnWP = new System.Windows.Forms.Button();
            this.btnWS = new System.Windows.Forms.Button();
            this.btnWB = new System.Windows.Forms.Button();
            this.btnWR = new System.Windows.Forms.Button();
            this.btnWQ = new System.Windows.Forms.Button();
            this.btnWK = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBP = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBS = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBB = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBR = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBQ = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBK = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtWP = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtWS = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtWB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWR = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtWQ = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWK = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chkShowDebugArea = new System.Windows.Forms.CheckBox();
            this.chkShowMainToolbar = new System.Windows.Forms.CheckBox();
            this.chkShowComposingToolbar = new System.Windows.Forms.CheckBox();
            this.chkShowDecoratorsBar = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbToolbarIconSize = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMarginSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkBoardMargin
            // 
            this.chkBoardMargin.AutoSize = true;
            this.chkBoardMargin.Location = new System.Drawing.Point(8, 6);
            this.chkBoardMargin.Name = "chkBoardMargin";
            this.chkBoardMargin.Size = new System.Drawing.Size(109, 17);
            this.chkBoardMargin.TabIndex = 0;
            this.chkBoardMargin.Text = "Board has Margin";
            this.chkBoardMargin.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 399);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 60);
            this.panel1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(233, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 33);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(314, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 33);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Margin size:";
            // 
            // tbMarginSize
            // 
            this.tbMarginSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMarginSize.BackColor = System.Drawing.Color.White;
            this.tbMarginSize.Location = new System.Drawing.Point(121, 59);
            this.tbMarginSize.Maximum = 200;
            this.tbMarginSize.Name = "tbMarginSize";
            this.tbMarginSize.Size = new System.Drawing.Size(221, 45);
            this.tbMarginSize.SmallChange = 5;
            this.tbMarginSize.TabIndex = 3;
            this.tbMarginSize.TickFrequency = 10;
            this.tbMarginSize.Value = 10;
            // 
            // lblMargineSize
            // 
            this.lblMargineSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMargineSize.AutoSize = true;
            this.lblMargineSize.Location = new System.Drawing.Point(354, 59);
            this.lblMargineSize.Name = "lblMargineSize";
            this.lblMargineSize.Size = new System.Drawing.Size(36, 13);
            this.lblMargineSize.TabIndex = 4;
            this.lblMargineSize.Text = "05,0%";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Margin Color:";
            // 
            // btnMarginColor
            // 
            this.btnMarginColor.Location = new System.Drawing.Point(121, 29);
            this.btnMarginColor.Name = "btnMarginColor";
            this.btnMarginColor.Size = new System.Drawing.Size(26, 23);
            this.btnMarginColor.TabIndex = 6;
            this.btnMarginColor.UseVisualStyleBackColor = true;
            this.btnMarginColor.Click += new System.EventHandler(this.btnMarginColor_Click);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Location = new System.Drawing.Point(121, 151);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(26, 23);
            this.btnBorderColor.TabIndex = 12;
            this.btnBorderColor.UseVisualStyleBackColor = true;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Border Color:";
            // 
            // lblBorderSize
            // 
            this.lblBorderSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBorderSize.AutoSize = true;
            this.lblBorderSize.Location = new System.Drawing.Point(349, 180);
            this.lblBorderSize.Name = "lblBorderSize";
            this.lblBorderSize.Size = new System.Drawing.Size(36, 13);
            this.lblBorderSize.TabIndex = 10;
            this.lblBorderSize.Text = "05,0%";
            // 
            // tbBorderSize
            // 
            this.tbBorderSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBorderSize.BackColor = System.Drawing.Color.White;
            this.tbBorderSize.Location = new System.Drawing.Point(121, 180);
            this.tbBorderSize.Maximum = 200;
            this.tbBorderSize.Name = "tbBorderSize";
            this.tbBorderSize.Size = new System.Drawing.Size(221, 45);
            this.tbBorderSize.SmallChange = 5;
            this.tbBorderSize.TabIndex = 9;
            this.tbBorderSize.TickFrequency = 10;
            this.tbBorderSize.Value = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Border Size:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "BorderStyle:";
            // 
            // cmbBorderStyle
            // 
            this.cmbBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBorderStyle.FormattingEnabled = true;
            this.cmbBorderStyle.Location = new System.Drawing.Point(121, 124);
            this.cmbBorderStyle.Name = "cmbBorderStyle";
            this.cmbBorderStyle.Size = new System.Drawing.Size(177, 21);
            this.cmbBorderStyle.TabIndex = 14;
            // 
            // chkShortNotation
            // 
            this.chkShortNotation.AutoSize = true;
            this.chkShortNotation.Location = new System.Drawing.Point(18, 254);
            this.chkShortNotation.Name = "chkShortNotation";
            this.chkShortNotation.Size = new System.Drawing.Size(181, 17);
            this.chkShortNotation.TabIndex = 15;
            this.chkShortNotation.Text = "Apply short notation for solutions ";
            this.chkShortNotation.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(401, 399);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.chkFairyInfo);
            this.tabPage1.Controls.Add(this.cmbIconSize);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.chkBoardMargin);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmbBorderStyle);
            this.tabPage1.Controls.Add(this.tbMarginSize);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblMargineSize);
            this.tabPage1.Controls.Add(this.btnBorderColor);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btnMarginColor);
            this.tabPage1.Controls.Add(this.lblBorderSize);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tbBorderSize);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(393, 373);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Board Appearance";
            // 
            // chkFairyInfo
            // 
            this.chkFairyInfo.AutoSize = true;
            this.chkFairyInfo.Location = new System.Drawing.Point(8, 255);
            this.chkFairyInfo.Name = "chkFairyInfo";
            this.chkFairyInfo.Size = new System.Drawing.Size(152, 17);
            this.chkFairyInfo.TabIndex = 17;
            this.chkFairyInfo.Text = "Show Fairyes Info in Board";
            this.chkFairyInfo.UseVisualStyleBackColor = true;
            // 
            // cmbIconSize
            // 
            this.cmbIconSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIconSize.FormattingEnabled = true;
            this.cmbIconSize.Items.AddRange(new object[] {
            "Very Small",
            "Small",
            "Medium",
            "Large",
            "Very Large"});
            this.cmbIconSize.Location = new System.Drawing.Point(132, 226);
            this.cmbIconSize.Name = "cmbIconSize";
            this.cmbIconSize.Size = new System.Drawing.Size(253, 21);
            this.cmbIconSize.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 229);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(121, 13);
            this.label19.TabIndex = 15;
            this.label19.Text = "Piece selector icon size:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.btnBP);
            this.tabPage2.Controls.Add(this.btnBS);
            this.tabPage2.Controls.Add(this.btnBB);
            this.tabPage2.Controls.Add(this.btnBR);
            this.tabPage2.Controls.Add(this.btnBQ);
            this.tabPage2.Controls.Add(this.btnBK);
            this.tabPage2.Controls.Add(this.btnWP);
            this.tabPage2.Controls.Add(this.btnWS);
            this.tabPage2.Controls.Add(this.btnWB);
            this.tabPage2.Controls.Add(this.btnWR);
            this.tabPage2.Controls.Add(this.btnWQ);
            this.tabPage2.Controls.Add(this.btnWK);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.txtBP);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.txtBS);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtBB);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtBR);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtBQ);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.txtBK);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.txtWP);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtWS);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtWB);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtWR);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtWQ);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtWK);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.chkShortNotation);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(393, 373);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Notation";
            // 
            // btnBP
            // 
            this.btnBP.Location = new System.Drawing.Point(331, 172);
            this.btnBP.Name = "btnBP";
            this.btnBP.Size = new System.Drawing.Size(42, 23);
            this.btnBP.TabIndex = 51;
            this.btnBP.Tag = "BP";
            this.btnBP.Text = "...";
            this.btnBP.UseVisualStyleBackColor = true;
            // 
            // btnBS
            // 
            this.btnBS.Location = new System.Drawing.Point(331, 146);
            this.btnBS.Name = "btnBS";
            this.btnBS.Size = new System.Drawing.Size(42, 23);
            this.btnBS.TabIndex = 50;
            this.btnBS.Tag = "BS";
            this.btnBS.Text = "...";
            this.btnBS.UseVisualStyleBackColor = true;
            // 
            // btnBB
            // 
            this.btnBB.Location = new System.Drawing.Point(331, 120);
            this.btnBB.Name = "btnBB";
            this.btnBB.Size = new System.Drawing.Size(42, 23);
            this.btnBB.TabIndex = 49;
            this.btnBB.Tag = "BB";
            this.btnBB.Text = "...";
            this.btnBB.UseVisualStyleBackColor = true;
            // 
            // btnBR
            // 
            this.btnBR.Location = new System.Drawing.Point(331, 94);
            this.btnBR.Name = "btnBR";
            this.btnBR.Size = new System.Drawing.Size(42, 23);
            this.btnBR.TabIndex = 48;
            this.btnBR.Tag = "BR";
            this.btnBR.Text = "...";
            this.btnBR.UseVisualStyleBackColor = true;
            // 
            // btnBQ
            // 
            this.btnBQ.Location = new System.Drawing.Point(331, 68);
            this.btnBQ.Name = "btnBQ";
            this.btnBQ.Size = new System.Drawing.Size(42, 23);
            this.btnBQ.TabIndex = 47;
            this.btnBQ.Tag = "BQ";
            this.btnBQ.Text = "...";
            this.btnBQ.UseVisualStyleBackColor = true;
            // 
            // btnBK
            // 
            this.btnBK.Location = new System.Drawing.Point(331, 42);
            this.btnBK.Name = "btnBK";
            this.btnBK.Size = new System.Drawing.Size(42, 23);
            this.btnBK.TabIndex = 46;
            this.btnBK.Tag = "BK";
            this.btnBK.Text = "...";
            this.btnBK.UseVisualStyleBackColor = true;
            // 
            // btnWP
            // 
            this.btnWP.Location = new System.Drawing.Point(141, 172);
            this.btnWP.Name = "btnWP";
            this.btnWP.Size = new System.Drawing.Size(42, 23);
            this.btnWP.TabIndex = 45;
            this.btnWP.Tag = "WP";
            this.btnWP.Text = "...";
            this.btnWP.UseVisualStyleBackColor = true;
            // 
            // btnWS
            // 
            this.btnWS.Location = new System.Drawing.Point(141, 146);
            this.btnWS.Name = "btnWS";
            this.btnWS.Size = new System.Drawing.Size(42, 23);
            this.btnWS.TabIndex = 44;
            this.btnWS.Tag = "WS";
            this.btnWS.Text = "...";
            this.btnWS.UseVisualStyleBackColor = true;
            // 
            // btnWB
            // 
            this.btnWB.Location = new System.Drawing.Point(141, 120);
            this.btnWB.Name = "btnWB";
            this.btnWB.Size = new System.Drawing.Size(42, 23);
            this.btnWB.TabIndex = 43;
            this.btnWB.Tag = "WB";
            this.btnWB.Text = "...";
            this.btnWB.UseVisualStyleBackColor = true;
            // 
            // btnWR
            // 
            this.btnWR.Location = new System.Drawing.Point(141, 94);
            this.btnWR.Name = "btnWR";
            this.btnWR.Size = new System.Drawing.Size(42, 23);
            this.btnWR.TabIndex = 42;
            this.btnWR.Tag = "WR";
            this.btnWR.Text = "...";
            this.btnWR.UseVisualStyleBackColor = true;
            // 
            // btnWQ
            // 
            this.btnWQ.Location = new System.Drawing.Point(141, 68);
            this.btnWQ.Name = "btnWQ";
            this.btnWQ.Size = new System.Drawing.Size(42, 23);
            this.btnWQ.TabIndex = 41;
            this.btnWQ.Tag = "WQ";
            this.btnWQ.Text = "...";
            this.btnWQ.UseVisualStyleBackColor = true;
            // 
            // btnWK
            // 
            this.btnWK.Location = new System.Drawing.Point(141, 42);
            this.btnWK.Name = "btnWK";
            this.btnWK.Size = new System.Drawing.Size(42, 23);
            this.btnWK.TabIndex = 40;
            this.btnWK.Tag = "WK";
            this.btnWK.Text = "...";
            this.btnWK.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(205, 177);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 39;
            this.label13.Text = "Black Pawn:";
            // 
            // txtBP
            // 
            this.txtBP.Location = new System.Drawing.Point(287, 174);
            this.txtBP.MaxLength = 1;
            this.txtBP.Name = "txtBP";
            this.txtBP.Size = new System.Drawing.Size(38, 20);
            this.txtBP.TabIndex = 38;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(205, 151);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "Black Horse:";
            // 
            // txtBS
            // 
            this.txtBS.Location = new System.Drawing.Point(287, 148);
            this.txtBS.MaxLength = 1;
            this.txtBS.Name = "txtBS";
            this.txtBS.Size = new System.Drawing.Size(38, 20);
            this.txtBS.TabIndex = 36;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(205, 125);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 13);
            this.label15.TabIndex = 35;
            this.label15.Text = "Black Bishop:";
            // 
            // txtBB
            // 
            this.txtBB.Location = new System.Drawing.Point(287, 122);
            this.txtBB.MaxLength = 1;
            this.txtBB.Name = "txtBB";
            this.txtBB.Size = new System.Drawing.Size(38, 20);
            this.txtBB.TabIndex = 34;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(205, 99);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Black Tower:";
            // 
            // txtBR
            // 
            this.txtBR.Location = new System.Drawing.Point(287, 96);
            this.txtBR.MaxLength = 1;
            this.txtBR.Name = "txtBR";
            this.txtBR.Size = new System.Drawing.Size(38, 20);
            this.txtBR.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(205, 73);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 31;
            this.label17.Text = "Black Queen:";
            // 
            // txtBQ
            // 
            this.txtBQ.Location = new System.Drawing.Point(287, 70);
            this.txtBQ.MaxLength = 1;
            this.txtBQ.Name = "txtBQ";
            this.txtBQ.Size = new System.Drawing.Size(38, 20);
            this.txtBQ.TabIndex = 30;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(205, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 29;
            this.label18.Text = "Black King:";
            // 
            // txtBK
            // 
            this.txtBK.Location = new System.Drawing.Point(287, 44);
            this.txtBK.MaxLength = 1;
            this.txtBK.Name = "txtBK";
            this.txtBK.Size = new System.Drawing.Size(38, 20);
            this.txtBK.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 177);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "White Pawn:";
            // 
            // txtWP
            // 
            this.txtWP.Location = new System.Drawing.Point(97, 174);
            this.txtWP.MaxLength = 1;
            this.txtWP.Name = "txtWP";
            this.txtWP.Size = new System.Drawing.Size(38, 20);
            this.txtWP.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 151);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "White Horse:";
            // 
            // txtWS
            // 
            this.txtWS.Location = new System.Drawing.Point(97, 148);
            this.txtWS.MaxLength = 1;
            this.txtWS.Name = "txtWS";
            this.txtWS.Size = new System.Drawing.Size(38, 20);
            this.txtWS.TabIndex = 24;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "White Bishop:";
            // 
            // txtWB
            // 
            this.txtWB.Location = new System.Drawing.Point(97, 122);
            this.txtWB.MaxLength = 1;
            this.txtWB.Name = "txtWB";
            this.txtWB.Size = new System.Drawing.Size(38, 20);
            this.txtWB.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 99);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "White Tower:";
            // 
            // txtWR
            // 
            this.txtWR.Location = new System.Drawing.Point(97, 96);
            this.txtWR.MaxLength = 1;
            this.txtWR.Name = "txtWR";
            this.txtWR.Size = new System.Drawing.Size(38, 20);
            this.txtWR.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "White Queen:";
            // 
            // txtWQ
            // 
            this.txtWQ.Location = new System.Drawing.Point(97, 70);
            this.txtWQ.MaxLength = 1;
            this.txtWQ.Name = "txtWQ";
            this.txtWQ.Size = new System.Drawing.Size(38, 20);
            this.txtWQ.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "White King:";
            // 
            // txtWK
            // 
            this.txtWK.Location = new System.Drawing.Point(97, 44);
            this.txtWK.MaxLength = 1;
            this.txtWK.Name = "txtWK";
            this.txtWK.Size = new System.Drawing.Size(38, 20);
            this.txtWK.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Apply this notation:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.cmbToolbarIconSize);
            this.tabPage3.Controls.Add(this.chkShowDebugArea);
            this.tabPage3.Controls.Add(this.chkShowMainToolbar);
            this.tabPage3.Controls.Add(this.chkShowComposingToolbar);
            this.tabPage3.Controls.Add(this.chkShowDecoratorsBar);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(393, 373);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "User Interface";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // chkShowDebugArea
            // 
            this.chkShowDebugArea.AutoSize = true;
            this.chkShowDebugArea.Location = new System.Drawing.Point(19, 104);
            this.chkShowDebugArea.Name = "chkShowDebugArea";
            this.chkShowDebugArea.Size = new System.Drawing.Size(145, 17);
            this.chkShowDebugArea.TabIndex = 3;
            this.chkShowDebugArea.Text = "Show engine debug area";
            this.chkShowDebugArea.UseVisualStyleBackColor = true;
            // 
            // chkShowMainToolbar
            // 
            this.chkShowMainToolbar.AutoSize = true;
            this.chkShowMainToolbar.Location = new System.Drawing.Point(19, 17);
            this.chkShowMainToolbar.Name = "chkShowMainToolbar";
            this.chkShowMainToolbar.Size = new System.Drawing.Size(118, 17);
            this.chkShowMainToolbar.TabIndex = 0;
            this.chkShowMainToolbar.Text = "Show Main Toolbar";
            this.chkShowMainToolbar.UseVisualStyleBackColor = true;
            // 
            // chkShowComposingToolbar
            // 
            this.chkShowComposingToolbar.AutoSize = true;
            this.chkShowComposingToolbar.Location = new System.Drawing.Point(19, 40);
            this.chkShowComposingToolbar.Name = "chkShowComposingToolbar";
            this.chkShowComposingToolbar.Size = new System.Drawing.Size(147, 17);
            this.chkShowComposingToolbar.TabIndex = 1;
            this.chkShowComposingToolbar.Text = "Show Composing Toolbar";
            this.chkShowComposingToolbar.UseVisualStyleBackColor = true;
            // 
            // chkShowDecoratorsBar
            // 
            this.chkShowDecoratorsBar.AutoSize = true;
            this.chkShowDecoratorsBar.Location = new System.Drawing.Point(19, 63);
            this.chkShowDecoratorsBar.Name = "chkShowDecoratorsBar";
            this.chkShowDecoratorsBar.Size = new System.Drawing.Size(147, 17);
            this.chkShowDecoratorsBar.TabIndex = 2;
            this.chkShowDecoratorsBar.Text = "Show Decorators Toolbar";
            this.chkShowDecoratorsBar.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 151);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Toolbar Icon Size:";
            // 
            // cmbToolbarIconSize
            // 
            this.cmbToolbarIconSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToolbarIconSize.FormattingEnabled = true;
            this.cmbToolbarIconSize.Items.AddRange(new object[] {
            "Small",
            "Medium",
            "Big"});
            this.cmbToolbarIconSize.Location = new System.Drawing.Point(152, 148);
            this.cmbToolbarIconSize.Name = "cmbToolbarIconSize";
            this.cmbToolbarIconSize.Size = new System.Drawing.Size(198, 21);
            this.cmbToolbarIconSize.TabIndex = 4;
            // 
            // FrmConfig
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(401, 459);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConfig";
            this.Text = "Configuration";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMarginSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox chkBoardMargin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar tbMarginSize;
        private System.Windows.Forms.Label lblMargineSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMarginColor;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBorderSize;
        private System.Windows.Forms.TrackBar tbBorderSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbBorderStyle;
        private System.Windows.Forms.CheckBox chkShortNotation;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtWR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtWQ;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWK;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtWB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtWP;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtWS;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtBP;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtBS;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtBB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtBR;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtBQ;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtBK;
        private System.Windows.Forms.Button btnWK;
        private System.Windows.Forms.Button btnBP;
        private System.Windows.Forms.Button btnBS;
        private System.Windows.Forms.Button btnBB;
        private System.Windows.Forms.Button btnBR;
        private System.Windows.Forms.Button btnBQ;
        private System.Windows.Forms.Button btnBK;
        private System.Windows.Forms.Button btnWP;
        private System.Windows.Forms.Button btnWS;
        private System.Windows.Forms.Button btnWB;
        private System.Windows.Forms.Button btnWR;
        private System.Windows.Forms.Button btnWQ;
        private System.Windows.Forms.ComboBox cmbIconSize;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox chkShowDecoratorsBar;
        private System.Windows.Forms.CheckBox chkShowMainToolbar;
        private System.Windows.Forms.CheckBox chkShowComposingToolbar;
        private System.Windows.Forms.CheckBox chkFairyInfo;
        private System.Windows.Forms.CheckBox chkShowDebugArea;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbToolbarIconSize;
    }
}
