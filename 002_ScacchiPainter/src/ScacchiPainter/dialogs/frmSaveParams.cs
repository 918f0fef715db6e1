using System;
using System.Windows.Forms;

namespace ScacchiPainter
{
    /// <summary>
    /// chiede come scrivere in un file già esistente: sovrascriverlo, aggiungere le nuove posizioni
    /// dopo o prima delle sue, oppure sostituire una sola delle sue posizioni
    /// </summary>
    public partial class frmSaveParams : Form
    {
        public enum TipiDiSalvataggio
        {
            Database
        }

        public enum SaveParmsResults
        {
            ReplaceFile,
            Append,
            Insert,
            ReplaceSinglePosition
        }

        /// <summary>
        /// scelta fatta dall'utente
        /// </summary>
        public SaveParmsResults SaveParmResult
        {
            get
            {
                if (rdbAppend.Checked) return SaveParmsResults.Append;
                if (rdbInsert.Checked) return SaveParmsResults.Insert;
                if (rdbReplacePosition.Checked) return SaveParmsResults.ReplaceSinglePosition;
                return SaveParmsResults.ReplaceFile;
            }
        }

        /// <summary>
        /// indice (da 0) della posizione del file da sostituire
        /// </summary>
        public int NumeroPosizione
        {
            get { return (int)numPosition.Value - 1; }
        }

        public frmSaveParams(TipiDiSalvataggio tipo, int positionsInExistingFile)
        {
            InitializeComponent();
            lblInfo.Text = string.Format(lblInfo.Text, positionsInExistingFile);
            // si può sostituire solo una posizione che esiste nel file
            rdbReplacePosition.Enabled = positionsInExistingFile > 0;
            numPosition.Maximum = Math.Max(1, positionsInExistingFile);
            numPosition.Enabled = false;
        }

        private void rdbReplacePosition_CheckedChanged(object sender, EventArgs e)
        {
            numPosition.Enabled = rdbReplacePosition.Checked;
        }
    }
}
