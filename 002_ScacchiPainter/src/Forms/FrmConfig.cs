/*
 * Loads the saved settings into the dialog's controls, lets the user edit them, and on Save writes
 * every value back to Settings.Default, persists it through SettingManager.SalvaImpostazioni and
 * closes. Margin and border widths are held on the track bars as tenths of a percent, so loading
 * multiplies by 10 and saving divides by 10. The piece notation is one 12-character string, split
 * into twelve one-character boxes in the order WK, WQ, WR, WB, WS, WP, BK, BQ, BR, BB, BS, BP, and
 * rejoined in that order on save. Closing without Save writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ScacchiPainter.Core.GDI;
using ScacchiPainter.Fonts;
using ScacchiPainter.Properties;

namespace ScacchiPainter
{
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
            // The handlers are attached before the track bars are loaded, but a load that leaves
            // Value unchanged raises no ValueChanged event, so the labels are also set directly
            // below.
            tbMarginSize.ValueChanged += tbMarginSize_ValueChanged;
            tbBorderSize.ValueChanged += tbBorderSize_ValueChanged;
            // ValueMember and DisplayMember must be set before DataSource so that the
            // SelectedValue assignment below matches on BorderStyleInfo.Style.
            cmbBorderStyle.ValueMember = "Style";
            cmbBorderStyle.DisplayMember = "Description";
            cmbBorderStyle.DataSource = new BoardBorderStyles();

            chkBoardMargin.Checked = Settings.Default.Board_HasMargin;
            // A stored width of 2.57 becomes 25 after truncation; Maximum is 200, so the stored
            // width must lie between 0 and 20.0 or the Value setter throws.
            tbMarginSize.Value = (int)Math.Truncate(Settings.Default.Board_MarginWidth*10);
            btnMarginColor.BackColor = Settings.Default.Board_MarginColor;
            cmbBorderStyle.SelectedValue = Settings.Default.Board_BorderStyle;
            tbBorderSize.Value = (int)Math.Truncate(Settings.Default.Board_BorderWidth * 10);
            btnBorderColor.BackColor = Settings.Default.Board_BorderColor;

            // With a value of 25 this shows 2.5 followed by " %", using the current culture's
            // decimal separator.
            lblMargineSize.Text = string.Format("{0:#0.0} %", tbMarginSize.Value/10f);
            lblBorderSize.Text = string.Format("{0:#0.0} %", tbBorderSize.Value/10f);
            chkFairyInfo.Checked = Settings.Default.ShowFairyesInfoInBoard;


            chkShortNotation.Checked = Settings.Default.ShortNotation;
            char[] not = Settings.Default.PiecesNotation.ToCharArray();
            // Any other length leaves all twelve boxes empty, so a later Save keeps the stored
            // notation unless every box is filled in.
            if (not.Length==12)
            {
                txtWK.Text = not[0].ToString(CultureInfo.InvariantCulture);
                txtWQ.Text = not[1].ToString(CultureInfo.InvariantCulture);
                txtWR.Text = not[2].ToString(CultureInfo.InvariantCulture);
                txtWB.Text = not[3].ToString(CultureInfo.InvariantCulture);
                txtWS.Text = not[4].ToString(CultureInfo.InvariantCulture);
                txtWP.Text = not[5].ToString(CultureInfo.InvariantCulture);
                txtBK.Text = not[6].ToString(CultureInfo.InvariantCulture);
                txtBQ.Text = not[7].ToString(CultureInfo.InvariantCulture);
                txtBR.Text = not[8].ToString(CultureInfo.InvariantCulture);
                txtBB.Text = not[9].ToString(CultureInfo.InvariantCulture);
                txtBS.Text = not[10].ToString(CultureInfo.InvariantCulture);
                txtBP.Text = not[11].ToString(CultureInfo.InvariantCulture);
            }
            txtWK.Font = Settings.Default.SolutionFont;
            txtWQ.Font = Settings.Default.SolutionFont;
            txtWR.Font = Settings.Default.SolutionFont;
            txtWB.Font = Settings.Default.SolutionFont;
            txtWS.Font = Settings.Default.SolutionFont;
            txtWP.Font = Settings.Default.SolutionFont;
            txtBK.Font = Settings.Default.SolutionFont;
            txtBQ.Font = Settings.Default.SolutionFont;
            txtBR.Font = Settings.Default.SolutionFont;
            txtBB.Font = Settings.Default.SolutionFont;
            txtBS.Font = Settings.Default.SolutionFont;
            txtBP.Font = Settings.Default.SolutionFont;

            btnWK.Click += BtnPiece_Click;
            btnWQ.Click += BtnPiece_Click;
            btnWR.Click += BtnPiece_Click;
            btnWB.Click += BtnPiece_Click;
            btnWS.Click += BtnPiece_Click;
            btnWP.Click += BtnPiece_Click;
            btnBK.Click += BtnPiece_Click;
            btnBQ.Click += BtnPiece_Click;
            btnBR.Click += BtnPiece_Click;
            btnBB.Click += BtnPiece_Click;
            btnBS.Click += BtnPiece_Click;
            btnBP.Click += BtnPiece_Click;
            // The stored string must equal one of the item texts set in the designer for a
            // matching entry to be selected.
            cmbIconSize.SelectedItem = Settings.Default.PieceIconSize;

            chkShowMainToolbar.Checked = Settings.Default.ShowMainToolbar;
            chkShowComposingToolbar.Checked = Settings.Default.ShowComposingToolbar;
            chkShowDecoratorsBar.Checked = Settings.Default.ShowDecoratorsToobar;
            chkShowDebugArea.Checked = Settings.Default.ShowEngineDebugArea;
            cmbToolbarIconSize.SelectedItem = Settings.Default.ToolbarIconSize;
        }
        /// <summary>
        /// Shared by all twelve piece buttons: "btnWK" gives Substring(3, 2) = "WK", so the chosen
        /// character goes into "txtWK" on the second tab page. If the character map is cancelled,
        /// nothing changes.
        /// </summary>
        private void BtnPiece_Click(object sender, EventArgs e)
        {
            using (var f = new FrmCharacterMap())
            {
                if (f.ShowDialog() != DialogResult.OK) return;
                Button btn = (Button) sender;
                tabControl1.TabPages[1].Controls["txt" + btn.Name.Substring(3, 2)].Text =
                    f.Carattere.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Keeps the label in step while the user drags: a value of 37 shows 3.7 %.
        /// </summary>
        private void tbBorderSize_ValueChanged(object sender, EventArgs e)
        {
            lblBorderSize.Text = string.Format("{0:#0.0} %", tbBorderSize.Value / 10f);
        }

        private void tbMarginSize_ValueChanged(object sender, EventArgs e)
        {
            lblMargineSize.Text = string.Format("{0:#0.0} %", tbMarginSize.Value/10f);
        }

        /// <summary>
        /// Copies every control back into the settings, saves them and closes the dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Settings.Default.Board_HasMargin = chkBoardMargin.Checked;
            Settings.Default.Board_MarginWidth = tbMarginSize.Value/10f;
            Settings.Default.Board_MarginColor = btnMarginColor.BackColor;
            Settings.Default.Board_BorderStyle = (BorderStyles) cmbBorderStyle.SelectedValue;
            Settings.Default.Board_BorderWidth = tbBorderSize.Value / 10f;
            Settings.Default.Board_BorderColor = btnBorderColor.BackColor;

            Settings.Default.ShortNotation = chkShortNotation.Checked;
            // Each box allows one character, so the joined string is 12 long only when every box
            // holds one; otherwise the stored notation is left unchanged.
            string notazione = txtWK.Text + txtWQ.Text + txtWR.Text + txtWB.Text + txtWS.Text + txtWP.Text + txtBK.Text + txtBQ.Text + txtBR.Text + txtBB.Text + txtBS.Text + txtBP.Text;
            if (notazione.Length == 12) Settings.Default.PiecesNotation = notazione;
            Settings.Default.ShowFairyesInfoInBoard = chkFairyInfo.Checked;
            Settings.Default.PieceIconSize = (string)cmbIconSize.SelectedItem;

            Settings.Default.ShowMainToolbar = chkShowMainToolbar.Checked;
            Settings.Default.ShowComposingToolbar = chkShowComposingToolbar.Checked;
            Settings.Default.ShowDecoratorsToobar = chkShowDecoratorsBar.Checked;
            Settings.Default.ShowEngineDebugArea = chkShowDebugArea.Checked;
            Settings.Default.ToolbarIconSize = cmbToolbarIconSize.SelectedItem.ToString();
            
            SettingManager.SalvaImpostazioni();
            
            Close();
        }

        /// <summary>
        /// Leaves the settings untouched, so all edits made in the dialog are discarded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The button's BackColor serves as the holder of the chosen color; btnSave_Click reads it
        /// back. The dialog starts on the current color, and Cancel keeps it.
        /// </summary>
        private void btnMarginColor_Click(object sender, EventArgs e)
        {
            using(var frm = new ColorDialog())
            {
                frm.Color = btnMarginColor.BackColor;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnMarginColor.BackColor = frm.Color;
                }
            }
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            using (var frm = new ColorDialog())
            {
                frm.Color = btnBorderColor.BackColor;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnBorderColor.BackColor = frm.Color;
                }
            }
        }


        /// <summary>
        /// Data source for the border-style combo box: one entry per BorderStyles name, described
        /// by the GlobalResource string whose key is that name, with Index set to the enum's
        /// numeric value.
        /// </summary>
        public class BoardBorderStyles : List<BorderStyleInfo>
        {
            public BoardBorderStyles()
            {
                Clear();
                foreach (var s in Enum.GetNames(typeof(BorderStyles)))
                {
                    string desc = Resources.GlobalResource.ResourceManager.GetString(s);
                    var st = (BorderStyles) Enum.Parse(typeof (BorderStyles), s);
                    var i = (int) st;
                    Add(new BorderStyleInfo {Description = desc, Index = i, Style = st});
                }
            }
        }

        /// <summary>
        /// One row of the border-style list; Style is the combo's value and Description its display
        /// text.
        /// </summary>
        public class BorderStyleInfo
        {
            public int Index { get; set; }
            public string Description { get; set; }
            public BorderStyles Style { get; set; }
        }
    }
}
