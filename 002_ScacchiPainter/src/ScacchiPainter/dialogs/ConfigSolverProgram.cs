/*
 * Loads the Popeye solver settings into the dialog and writes them back on Save. Options are
 * stored as one semicolon-separated string. The constructor lists every PopeyeOptions name, then
 * each saved entry that is not among them, and checks the saved ones. Because of this, the join of
 * checked items in btnSave_Click keeps unknown entries too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Properties;
using ScacchiPainter.Resources;

namespace ScacchiPainter
{
    /// <summary>
    /// configura il motore esterno Popeye: percorso dell'eseguibile, opzioni, modo verboso
    /// e modifica del testo prima della soluzione
    /// </summary>
    public partial class ConfigSolverProgram : Form
    {
        public ConfigSolverProgram()
        {
            InitializeComponent();
            txtPopeyePath.Text = Settings.Default.PopeyePath;
            chkVerboseMode.Checked = Settings.Default.PopeyeVerboseMode;
            chkPreSolveEditNotation.Checked = Settings.Default.PreSolveEditNotation;

            // le opzioni di Popeye, più quelle già salvate che non sono nell'elenco (es. "Set")
            var scelte = (Settings.Default.PopeyeOptions ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var opzioni = Enum.GetNames(typeof(PopeyeOptions)).ToList();
            opzioni.AddRange(scelte.Where(s => !opzioni.Contains(s)));
            foreach (var o in opzioni)
            {
                clbOptions.Items.Add(o, scelte.Contains(o));
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = GlobalResource.AllExeFiles + "|" + GlobalResource.AllFiles;
                ofd.FileName = txtPopeyePath.Text;
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtPopeyePath.Text = ofd.FileName;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the trimmed text is saved. Nothing here checks that the file exists; only the
            // browse dialog requires an existing file.
            Settings.Default.PopeyePath = txtPopeyePath.Text.Trim();
            // Checked options are saved in list order (enum names first, then the extra entries),
            // not in the order they were read.
            Settings.Default.PopeyeOptions = string.Join(";", clbOptions.CheckedItems.Cast<string>());
            Settings.Default.PopeyeVerboseMode = chkVerboseMode.Checked;
            Settings.Default.PreSolveEditNotation = chkPreSolveEditNotation.Checked;

            SettingManager.SalvaImpostazioni();
        }
    }
}
