/*
 * Shows a 16-column grid of characters in the solution font and returns the one picked. The
 * constructor builds the list of characters and adds it row by row. A double-click on a cell with
 * a value closes the dialog with OK, and Carattere then reads the current cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScacchiPainter.Properties;

namespace ScacchiPainter.Fonts
{
    /// <summary>
    /// griglia dei caratteri del font della soluzione: restituisce il carattere scelto
    /// </summary>
    public partial class FrmCharacterMap : Form
    {
        private const int Colonne = 16;

        /// <summary>
        /// carattere scelto
        /// </summary>
        public char Carattere
        {
            get
            {
                var cella = grdChars.CurrentCell;
                // No current cell, or an empty cell in the short last row, gives a space.
                return cella == null || cella.Value == null ? ' ' : ((string)cella.Value)[0];
            }
        }

        public FrmCharacterMap()
        {
            InitializeComponent();
            grdChars.DefaultCellStyle.Font = new Font(Settings.Default.SolutionFont.FontFamily, 14f);
            grdChars.ColumnCount = Colonne;
            grdChars.RowTemplate.Height = 30;

            // caratteri stampabili Latin-1 e figurine degli scacchi
            var caratteri = new List<char>();
            for (int c = 0x21; c <= 0xFF; c++)
            {
                // This skips DEL, the C1 controls and the no-break space (0x7F–0xA0), so 0x21–0xFF
                // yields 94 + 95 = 189 characters, and the 12 figurines below bring the total to
                // 201.
                if (c < 0x7F || c > 0xA0) caratteri.Add((char)c);
            }
            for (int c = 0x2654; c <= 0x265F; c++)
            {
                caratteri.Add((char)c);
            }
            for (int i = 0; i < caratteri.Count; i += Colonne)
            {
                // The last row may be shorter: 201 characters give 12 full rows and one row of 9,
                // whose remaining cells stay empty.
                var riga = new object[Math.Min(Colonne, caratteri.Count - i)];
                for (int j = 0; j < riga.Length; j++)
                {
                    riga[j] = caratteri[i + j].ToString();
                }
                grdChars.Rows.Add(riga);
            }
        }

        private void grdChars_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || grdChars.CurrentCell.Value == null) return;
            DialogResult = DialogResult.OK;
        }
    }
}
