/*
 * Lets the user edit one cell's decorators (background colour, foreground colour, border size and
 * border dash style) and shows a preview of the result. The constructor reads the current values
 * from the decorator list into the controls. Each control handler then looks up the first
 * decorator of its type. If none exists, it creates one stamped with the cell's column and
 * traverse, then updates its string value and calls Apply to redraw the preview. Edits go straight
 * into the list passed in, which Decorators also exposes, so the caller's list changes whichever
 * button closes the dialog.
 */
using ScacchiPainter.Core;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Graph = System.Drawing.Drawing2D;

namespace ScacchiPainter.dialogs
{
    public partial class frmCellDecoratorSelector : Form
    {
        /// <summary>
        /// This is the caller's own list, shared by reference and changed in place, and only the
        /// first entry of each DecoratorType is ever read or updated.
        /// </summary>
        private List<CellDecorator> _Decorators;
        /// <summary>
        /// Supplies the Column and Traverse values given to every newly created decorator.
        /// </summary>
        private Cell _cella;
        public List<CellDecorator> Decorators { get { return _Decorators; } set { _Decorators = value; } }

        /// <summary>
        /// Controls are filled only after _Decorators is assigned, because the getters read the
        /// list; setting the track bar value or the selected style can raise their change handlers,
        /// which write the loaded values back into the list.
        /// </summary>
        public frmCellDecoratorSelector(Cell cella, List<CellDecorator> Decorators)
        {
            InitializeComponent();
            // The combo box holds DashStyle names as strings, so the current style is selected by
            // name and the chosen one is parsed back by name.
            cmbBorderStyles.DataSource = Enum.GetNames(typeof(Graph.DashStyle));
            _cella = cella;
            _Decorators = Decorators;
            picBG.BackColor = GetBGColor();
            picFO.BackColor = GetFOColor();
            tbBorderSize.Value = GetBorderSize();
            cmbBorderStyles.SelectedItem = Enum.GetName(typeof(Graph.DashStyle), GetBorderStyle());
        }

        /// <summary>
        /// A missing BackColor entry reads as Transparent, the same colour the None button stores.
        /// </summary>
        private Color GetBGColor()
        {
            var d = _Decorators.Where(x => x.Type == DecoratorType.BackColor).FirstOrDefault();
            if (d != null)
                return ColorTranslator.FromHtml(d.Value);
            else
                return Color.Transparent;
        }
        private Color GetFOColor()
        {
            var d = _Decorators.Where(x => x.Type == DecoratorType.ForeColor).FirstOrDefault();
            if (d != null)
                return ColorTranslator.FromHtml(d.Value);
            else
                return Color.Transparent;
        }
        /// <summary>
        /// An absent entry and an unparsable value both give 0; for example "abc" leaves bs at 0,
        /// and the track bar accepts 0 to 50.
        /// </summary>
        private int GetBorderSize()
        {
            var d = _Decorators.Where(x => x.Type == DecoratorType.BorderSize).FirstOrDefault();
            if (d != null)
            {
                int bs = 0;
                int.TryParse(d.Value, out bs);
                return bs;
            }
            else
                return 0;
        }
        /// <summary>
        /// A missing entry means Solid; a stored name that is not a DashStyle member makes
        /// Enum.Parse throw.
        /// </summary>
        private Graph.DashStyle GetBorderStyle()
        {
            var d = _Decorators.Where(x => x.Type == DecoratorType.BorderStyle).FirstOrDefault();
            if (d != null)
                return (Graph.DashStyle)Enum.Parse(typeof(Graph.DashStyle), d.Value);
            else
                return Graph.DashStyle.Solid;
        }

        /// <summary>
        /// The colour dialog opens on the swatch's current colour and changes nothing unless the
        /// user confirms with OK.
        /// </summary>
        private void picBG_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = picBG.BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                    SetBGColor(cd.Color);
            }
        }
        /// <summary>
        /// Finds or creates the BackColor entry and stores the colour as an HTML string, keeping
        /// the swatch, list and preview in step; unlike border size and style, Transparent is
        /// stored rather than removed.
        /// </summary>
        private void SetBGColor(Color color)
        {
            picBG.BackColor = color;
            var d = _Decorators.Where(x => x.Type == DecoratorType.BackColor).FirstOrDefault();
            if (d == null)
            {
                d = new CellDecorator();
                d.Column = _cella.Location.Column;
                d.Traverse = _cella.Location.Traverse;
                d.Type = DecoratorType.BackColor;
                _Decorators.Add(d);
            }
            d.Value = ColorTranslator.ToHtml(color);
            Apply();
        }
        private void picFO_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = picFO.BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                    SetFoColor(cd.Color);
            }
        }
        /// <summary>
        /// Uses the same find-or-create steps as SetBGColor, applied to the ForeColor entry.
        /// </summary>
        private void SetFoColor(Color color)
        {
            picFO.BackColor = color;
            var d = _Decorators.Where(x => x.Type == DecoratorType.ForeColor).FirstOrDefault();
            if (d == null)
            {
                d = new CellDecorator();
                d.Column = _cella.Location.Column;
                d.Traverse = _cella.Location.Traverse;
                d.Type = DecoratorType.ForeColor;
                _Decorators.Add(d);
            }
            d.Value = ColorTranslator.ToHtml(color);
            Apply();
        }

        /// <summary>
        /// Renders the whole list at the picture box's size, then disposes the old image only after
        /// the new one is assigned, so the control never holds a disposed bitmap.
        /// </summary>
        private void Apply()
        {
            var img = ScacchiPainter.Core.GDI.Utility.GetCellDecoratorImage(new Size(picCell.Width, picCell.Height), _Decorators);
            var vecchia = picCell.Image;
            picCell.Image = img;
            vecchia?.Dispose();
            picCell.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// A border size of 0 is stored as no BorderSize entry: moving from 0 to 3 adds an entry
        /// with value "3", and moving back to 0 removes it.
        /// </summary>
        private void tbBorderSize_ValueChanged(object sender, EventArgs e)
        {
            int size = tbBorderSize.Value;
            var d = _Decorators.Where(x => x.Type == DecoratorType.BorderSize).FirstOrDefault();
            if (d == null && size > 0)
            {
                d = new CellDecorator();
                d.Column = _cella.Location.Column;
                d.Traverse = _cella.Location.Traverse;
                d.Type = DecoratorType.BorderSize;
                d.Value = size.ToString();
                _Decorators.Add(d);
            }
            if (d != null && size == 0)
            {
                _Decorators.Remove(d);
            }
            else
                d.Value = size.ToString();
            Apply();
        }

        private void btnNoneBG_Click(object sender, EventArgs e)
        {
            SetBGColor(Color.Transparent);
        }

        private void btnNoneFG_Click(object sender, EventArgs e)
        {
            SetFoColor(Color.Transparent);
        }

        /// <summary>
        /// Solid is the default and is stored as absence, so choosing Dot adds a "Dot" entry and
        /// returning to Solid removes it.
        /// </summary>
        private void SetBorderStyle(Graph.DashStyle dashStyle)
        {
            // Covers calls made before the constructor assigns the list, such as a selection
            // change raised while the combo box is being bound.
            if (_Decorators == null)
                return;
            var d = _Decorators.Where(x => x.Type == DecoratorType.BorderStyle).FirstOrDefault();
            if (d == null && dashStyle != Graph.DashStyle.Solid)
            {
                d = new CellDecorator();
                d.Column = _cella.Location.Column;
                d.Traverse = _cella.Location.Traverse;
                d.Type = DecoratorType.BorderStyle;
                d.Value = Enum.GetName(typeof(Graph.DashStyle), dashStyle);
                _Decorators.Add(d);
            }
            if (d != null && dashStyle == Graph.DashStyle.Solid)
            {
                _Decorators.Remove(d);
            }
            else if (d != null)
                d.Value = Enum.GetName(typeof(Graph.DashStyle), dashStyle);
            Apply();
        }

        private void cmbBorderStyles_Change(object sender, EventArgs e)
        {
            // SelectedValue holds the bound name string, which is parsed back into a DashStyle.
            SetBorderStyle((Graph.DashStyle)Enum.Parse(typeof(Graph.DashStyle), cmbBorderStyles.SelectedValue.ToString()));
        }
    }
}
