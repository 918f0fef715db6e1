/*
 * Picks a fairy piece from FairyPieces.Instance.Lista and edits up to two parameters. The
 * constructor selects the entry whose Codice equals the given type and loads the two parameter
 * strings. ShowParms runs at start and on every selection change; it shows one box per name in the
 * piece's ParmsNames and enables OK only while a piece is selected. Params reads the boxes back
 * and blanks those the piece does not use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScacchiPainter.Core;

namespace ScacchiPainter
{
    /// <summary>
    /// sceglie il pezzo fairy dall'elenco FairyPieces e ne imposta gli eventuali parametri
    /// </summary>
    public partial class frmManageFairyPiece : Form
    {
        /// <summary>
        /// pezzo fairy scelto
        /// </summary>
        public FairyPieceInfo InfoPezzo
        {
            get { return (FairyPieceInfo)lstPieces.SelectedItem; }
        }

        /// <summary>
        /// valori dei parametri del pezzo (sempre due, vuoti se il pezzo non li usa)
        /// </summary>
        public string[] Params
        {
            get
            {
                // With no piece selected, n is 0 and both parameters come back empty.
                int n = InfoPezzo == null ? 0 : InfoPezzo.ParmsNames.Count;
                return new[] { n > 0 ? txtParm1.Text.Trim() : "", n > 1 ? txtParm2.Text.Trim() : "" };
            }
        }

        public frmManageFairyPiece(string fairyType, string[] parms)
        {
            InitializeComponent();
            foreach (var p in FairyPieces.Instance.Lista)
            {
                lstPieces.Items.Add(p);
                // If several entries share the code, the last match stays selected. If none
                // matches, nothing is selected and OK stays disabled.
                if (p.Codice == fairyType) lstPieces.SelectedItem = p;
            }
            // Parameters are loaded only when exactly two are passed; otherwise the boxes are left
            // as they are.
            if (parms != null && parms.Length == 2)
            {
                txtParm1.Text = parms[0];
                txtParm2.Text = parms[1];
            }
            ShowParms();
        }

        private void ShowParms()
        {
            var nomi = InfoPezzo == null ? new List<string>() : InfoPezzo.ParmsNames;
            lblParm1.Visible = txtParm1.Visible = nomi.Count > 0;
            lblParm2.Visible = txtParm2.Visible = nomi.Count > 1;
            lblParm1.Text = nomi.Count > 0 ? nomi[0] + ":" : "";
            lblParm2.Text = nomi.Count > 1 ? nomi[1] + ":" : "";
            btnOk.Enabled = InfoPezzo != null;
        }

        private void lstPieces_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowParms();
        }
    }
}
