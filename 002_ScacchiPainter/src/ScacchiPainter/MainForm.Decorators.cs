/*
 * Handles the board's cell-decorator commands, the decorator color settings, the clipboard
 * commands for the solution text box and form disposal. Editing a cell's decorators replaces that
 * cell's entries in the working position's list. The board settings are then reloaded, the picture
 * is redrawn from the working position, and the form is flagged as changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Properties;

namespace ScacchiPainter
{
    public partial class MainForm : Form
    {
        private void markCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is created on first use so that the filtering, removal and adding below
            // never run on null.
            if (_workingPosition.CellDecorators == null)
                _workingPosition.CellDecorators = new List<CellDecorator>();
            // Only decorators on the selected cell's column and traverse are passed to the dialog
            // as that cell's current state.
            var decoratorList = _workingPosition
                .CellDecorators.Where(d => d.Column == _myBoard.SelectedCell.Location.Column
                    && d.Traverse == _myBoard.SelectedCell.Location.Traverse).ToList();
            using (var f = new dialogs.frmCellDecoratorSelector(_myBoard.SelectedCell,decoratorList))
            {
                // On cancel the list is left exactly as it was.
                if (f.ShowDialog() != DialogResult.OK)
                    return;
                // Existing entries for the cell are removed before the dialog's result is added,
                // so the result replaces them rather than doubling them: a cell holding two
                // decorators that comes back with one ends with one.
                _workingPosition.CellDecorators.RemoveAll(
                   t =>  t.Column == _myBoard.SelectedCell.Location.Column
                    && t.Traverse == _myBoard.SelectedCell.Location.Traverse);
                _workingPosition.CellDecorators.AddRange(f.Decorators);
                // Settings are reloaded before the board image is rebuilt so the redraw uses them.
                ReloadBoardSettings();
                PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
                HasChanged = true;
            }
        }

        #region Private Event Handlers

        private void toolStripMenuItemDecoratorsBorderColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored border color, and any color can be picked.
            var dlg = new ColorDialog
                {
                    AllowFullOpen = true,
                    AnyColor = true,
                    FullOpen = true,
                    Color = Settings.Default.CellDecoratorsBorderColor
                };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            Settings.Default.CellDecoratorsBorderColor = dlg.Color;
            // After saving the color, this runs the same handler as the border color button.
            btnDecoratorColorBorder_ButtonClick(sender, e);
            HasChanged = true;
        }
        private void toolStripMenuItemDecoratorsFillColor_Click(object sender, EventArgs e)
        {
            var dlg = new ColorDialog
                {
                    AllowFullOpen = true,
                    AnyColor = true,
                    FullOpen = true,
                    Color = Settings.Default.CellDecoratorsFillColor
                };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            Settings.Default.CellDecoratorsFillColor = dlg.Color;
            // Runs the same handler as the fill color button, after the color is stored.
            btnDecoratorColorFill_ButtonClick(sender, e);
            HasChanged = true;
        }
        private void clearAllDecoratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The null-conditional covers a position whose list was never created; this clears
            // decorators from every cell.
            _workingPosition.CellDecorators?.Clear();
            ReloadBoardSettings();
            HasChanged = true;
            PictureBoard.Image = _myBoard.GetCompleteBoard(_workingPosition);
        }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtSolution.Cut();
        }
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            txtSolution.Copy();
        }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtSolution.Paste();
        }

        #endregion

        #region Designer partial Methods

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer added no components, hence the
            // check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
