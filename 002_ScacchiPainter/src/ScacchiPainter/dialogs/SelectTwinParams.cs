/*
 * Edits a Twin in place. The constructor fills the combos with every TwinTypes and TwinModes value
 * and copies the twin's values into the boxes. ShowValues shows one labelled box per value the
 * chosen type uses. OK writes the type, the mode and the trimmed values back into the same object,
 * so the caller's twin is changed. A null twin is replaced by a new Twin.
 */
using System;
using System.Windows.Forms;
using ScacchiPainter.Core;

namespace ScacchiPainter
{
    /// <summary>
    /// sceglie il tipo di gemello, i suoi valori e il modo (normale o continuo)
    /// </summary>
    public partial class SelectTwinParams : Form
    {
        private readonly Twin _twin;

        /// <summary>
        /// il gemello descritto dal dialogo (valido dopo OK)
        /// </summary>
        public Twin Twin
        {
            get { return _twin; }
        }

        public SelectTwinParams(Twin twin)
        {
            InitializeComponent();
            _twin = twin ?? new Twin();
            foreach (var t in Enum.GetValues(typeof(TwinTypes))) cmbType.Items.Add(t);
            foreach (var m in Enum.GetValues(typeof(TwinModes))) cmbMode.Items.Add(m);
            // Boxed enum values compare by value, so the twin's Type matches the item added above.
            cmbType.SelectedItem = _twin.Type;
            cmbMode.SelectedItem = _twin.Mode;
            txtValue1.Text = _twin.Value1;
            txtValue2.Text = _twin.Value2;
            ShowValues();
        }

        /// <summary>
        /// nomi dei valori che ogni tipo di gemello usa, come li leggono Twin.ToString e la notazione Popeye
        /// </summary>
        private static string[] GetValueNames(TwinTypes tipo)
        {
            // Types not listed here take no values: Diagram, the rotations, the mirrors, AfterKey,
            // SwapColors and Duplex.
            switch (tipo)
            {
                case TwinTypes.MovePiece:
                case TwinTypes.TraslateNormal:
                case TwinTypes.TraslateToroidal:
                    return new[] { "From square (e.g. e2):", "To square (e.g. e4):" };
                case TwinTypes.RemovePiece:
                    return new[] { "Square (e.g. e4):" };
                case TwinTypes.AddPiece:
                    return new[] { "Colour (White, Black, Neutral):", "Piece and square (e.g. Qe4):" };
                case TwinTypes.Substitute:
                    return new[] { "Piece (e.g. Q):", "Replaced by (e.g. S):" };
                case TwinTypes.SwapPieces:
                    return new[] { "First square:", "Second square:" };
                case TwinTypes.ChangeProblemType:
                case TwinTypes.Stipulation:
                    return new[] { "Stipulation (e.g. h#2):" };
                default:
                    return new string[0];
            }
        }

        private void ShowValues()
        {
            var nomi = GetValueNames((TwinTypes)cmbType.SelectedItem);
            var labels = new[] { lblValue1, lblValue2 };
            var boxes = new[] { txtValue1, txtValue2 };
            for (int i = 0; i < labels.Length; i++)
            {
                // Box i is shown only when the type has an i-th value name. SwapPieces shows both
                // boxes, RemovePiece only the first, and Rotation90 neither.
                labels[i].Visible = boxes[i].Visible = i < nomi.Length;
                labels[i].Text = i < nomi.Length ? nomi[i] : "";
            }
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType.SelectedItem != null) ShowValues();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _twin.Type = (TwinTypes)cmbType.SelectedItem;
            _twin.Mode = (TwinModes)cmbMode.SelectedItem;
            // i valori che il tipo non usa restano vuoti (nessun tipo usa il terzo)
            int n = GetValueNames(_twin.Type).Length;
            // For example, RemovePiece gives n = 1: Value1 gets the trimmed first box, and Value2
            // is cleared even if the hidden second box still holds text.
            _twin.Value1 = n > 0 ? txtValue1.Text.Trim() : "";
            _twin.Value2 = n > 1 ? txtValue2.Text.Trim() : "";
            _twin.Value3 = "";
        }
    }
}
