using System.Windows.Forms;

namespace ScacchiPainter
{
    /// <summary>
    /// permette di modificare il testo da passare a Popeye prima di avviare la soluzione
    /// </summary>
    public partial class PreSolveEditNotation : Form
    {
        public PreSolveEditNotation()
        {
            InitializeComponent();
        }

        public void SetTextNotation(string notazione)
        {
            txtNotation.Text = notazione;
            txtNotation.Select(0, 0);
        }

        public string GetTextNotation()
        {
            return txtNotation.Text;
        }
    }
}
