/*
 * Lists every position of a DatabasePositions, one row per index. Each row shows the 1-based
 * number, the composers, the short problem description followed by the move count, and the piece
 * counts. Selecting a row draws its diagram through Board. OK or a double-click stores the
 * selected position's notation in SelectedNotation, which stays "" when no row is selected.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Core.GDI;

namespace ScacchiPainter
{
    /// <summary>
    /// elenco delle posizioni del database, con il diagramma di quella selezionata;
    /// restituisce la notazione FEN della posizione scelta
    /// </summary>
    public partial class FrmListOfProblems : Form
    {
        private readonly DatabasePositions _db;
        private readonly Board _board;

        /// <summary>
        /// FEN della posizione scelta, "" se nessuna
        /// </summary>
        public string SelectedNotation { get; private set; }

        public FrmListOfProblems(DatabasePositions db, Board board)
        {
            InitializeComponent();
            SelectedNotation = "";
            _db = db;
            _board = board;
            for (int i = 0; i < _db.Count; i++)
            {
                var p = _db[i];
                // Counts are white+black, with neutrals added only when present: 5 white, 3 black
                // and no neutrals give "5+3"; with 1 neutral the result is "5+3+1".
                string pezzi = p.WhitePiecesCount + "+" + p.BlackPiecesCount + (p.NeutralPieces > 0 ? "+" + p.NeutralPieces : "");
                // Rows are added in database order, so a selected row index is also the index into
                // _db.
                lstPositions.Items.Add(new ListViewItem(new[]
                {
                    (i + 1).ToString(CultureInfo.InvariantCulture),
                    string.Join(", ", p.Composers.Select(c => c.NameAndSurname)),
                    p.ProblemInfo.GetShortDesc() + p.ProblemInfo.Moves.ToString(CultureInfo.InvariantCulture),
                    pezzi
                }));
            }
        }

        private void lstPositions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; the diagram then stays as it
            // was.
            if (lstPositions.SelectedIndices.Count == 0) return;
            picDiagram.Image = _board.GetCompleteBoard(_db[lstPositions.SelectedIndices[0]]);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedNotation = lstPositions.SelectedIndices.Count == 0 ? ""
                : _db[lstPositions.SelectedIndices[0]].GetNotation(NotationTypes.AccademiaDelProblema);
        }

        private void lstPositions_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the OK handler to fill SelectedNotation, then closes the dialog with OK
            // itself.
            btnOk_Click(sender, e);
            DialogResult = DialogResult.OK;
        }
    }
}
