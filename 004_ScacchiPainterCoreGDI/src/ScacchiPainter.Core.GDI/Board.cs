/*
 * Renders a chessboard image with GDI+ in three layers. GetEmptyBoard paints a background, an 8 by
 * 8 checkerboard and a frame. GetEmptyBoardWithDecorators draws per-cell decorator images on top
 * of that. GetCompleteBoard then adds the selection highlight, piece images loaded from a
 * piece-look folder on disk, and optional fairy labels. GetCellSize is the shared geometry step:
 * it returns the cell size and also sets _Marginpx, the grid's offset from the image edge, so each
 * drawing method calls it before placing cells. Margin and border thickness are percentages of the
 * image width, and SelectCell toggles the cell the last layer highlights.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ScacchiPainter.Core.GDI
{
    public class Board
    {
        /// <summary>
        /// Copies the size into a new struct. The look name picks the subfolder under piecelooks
        /// that GetCompleteBoard reads piece images from, and ShowFairyInfo switches the fairy
        /// labels drawn on pieces.
        /// </summary>
        public Board(System.Drawing.Size size,string piecelookname,bool ShowFairyInfo)
        {
            _size = new System.Drawing.Size(size.Width, size.Height);
            _piecelookname = piecelookname;
            _showFairyInfos = ShowFairyInfo;
        }


        /// <summary>
        /// When true, GetCompleteBoard writes a piece's fairy attribute in the cell's top-left
        /// corner and its fairy type in the bottom-right corner.
        /// </summary>
        bool _showFairyInfos ;
		public bool ShowFairyInfos
		{
			get 
			{
				return _showFairyInfos;
			}
			set 
			{
				_showFairyInfos = value;
			}
		}
        /// <summary>
        /// Checkerboard colors: a cell is black when its column plus row index is odd (see
        /// getCellColor). The white color also fills the whole background when no margin is shown.
        /// </summary>
        private Color _blackcellscolor = System.Drawing.Color.LightGray;
        private Color _whitecellscolor = System.Drawing.Color.White;
        public Color BlackCellsColor
        {
            get { return _blackcellscolor; }
            set { _blackcellscolor = value; }
        }
        public Color WhiteCellsColor
        {
            get { return _whitecellscolor; }
            set { _whitecellscolor = value; }
        }
        /// <summary>
        /// Output bitmap size in pixels. Margin and border thickness are both taken as percentages
        /// of its width, even for the top and bottom sides.
        /// </summary>
        private System.Drawing.Size _size = new System.Drawing.Size(600, 600);
        public System.Drawing.Size Size
        {
            get { return new System.Drawing.Size(_size.Width, _size.Height); }
            set { _size = new Size(value.Width, value.Height); }
        }
        /// <summary>
        /// Band of solid color around the grid. Thick is a percentage of the board width, so 5 on a
        /// 600-pixel board gives 30 pixels per side. When Visible is false the band is left out of
        /// the cell-size calculation.
        /// </summary>
        public class Margin
        {
            public bool  Visible{get;set;}
            public System.Drawing.Color Color { get; set; }
            public float Thick { get; set; }
        }
        private Margin _margin = new Margin() { Color=System.Drawing.Color.Goldenrod,Visible=false,Thick=5f};
        public Margin MarginStyle
        {
            get { return _margin; }
            set { _margin = value; }
        }
        private int _rowcount = 8;
        public int RowCount
        {
            get { return _rowcount; }
            set { _rowcount = value; }
        }
        private int _columncount = 8 ;
        public int ColumnCount
        {
            get { return _columncount; }
            set { _columncount = value; }
        }
        private string _piecelookname;
        public string PieceLookName
        {
            get { return _piecelookname; }
            set { _piecelookname = value; }
        }
        /// <summary>
        /// Currently highlighted cell, or null when none is selected. GetCompleteBoard draws its
        /// frame and optional fill before drawing the pieces, so pieces appear on top.
        /// </summary>
        private Cell _selectedcell;
        public Cell SelectedCell
        {
            get { return _selectedcell; }
            set { _selectedcell = value; }
        }

        /// <summary>
        /// Toggles the selection. With nothing selected, or with a different cell selected, it
        /// selects location; choosing the selected cell again clears it. Locations are compared by
        /// their ToString text rather than by reference, so a new CellLocation for the same square
        /// still counts as the same cell.
        /// </summary>
        public void SelectCell(CellLocation location)
        {
            if (_selectedcell == null)
            {
                _selectedcell = new Cell(location);
            }
            else
            {
                if (_selectedcell.Location.ToString() == location.ToString())
                {
                    _selectedcell = null;
                }
                else
                {
                    _selectedcell = new Cell(location);
                }

            }

        }
        /// <summary>
        /// Frame drawn at the image edge. Width is a percentage of the board width, so 1 on a
        /// 600-pixel board gives 6 pixels, and Style picks how that band is split into lines.
        /// </summary>
        public class Border
        {
            public BorderStyles Style { get; set; }
            public float Width { get; set; }
            public System.Drawing.Color Color { get; set; }

        }
        private Border _border = new Border() { Style = BorderStyles.Single, Width = 1, Color = System.Drawing.Color.Black };
        public Border BorderStyle
        {
            get { return _border; }
            set { _border = value; }
        }

        /// <summary>
        /// Pixel offset from the image edge to the first cell, equal to margin plus border
        /// thickness. Only GetCellSize sets it, so it reflects the current settings only after that
        /// method has run.
        /// </summary>
        private float _Marginpx = 0 ;
        /// <summary>
        /// Builds a new 24-bit bitmap the size of the board and paints the background, the cells
        /// and the frame; the caller owns the returned image.
        /// </summary>
        public System.Drawing.Image GetEmptyBoard()
        {

            //create empty board in memory
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(_size.Width, _size.Height, PixelFormat.Format24bppRgb);
            // Sets the stored resolution to 300 dpi; the pixel dimensions stay those of _size.
            img.SetResolution(300, 300);

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);

           //calculate cell size
            SizeF CellSize = GetCellSize();



            Brush BackGround_Brush = new SolidBrush(_whitecellscolor);

            // With a visible margin, the background is the margin color instead of the white cell
            // color; the cells painted next leave that color showing around the grid.
            if (_margin.Visible)
            {
                BackGround_Brush.Dispose();
                BackGround_Brush = new SolidBrush(_margin.Color);
            }
            g.FillRectangle(BackGround_Brush, 0, 0, img.Width, img.Height);
            BackGround_Brush.Dispose();

            //draw white or black cells
            Color c = _blackcellscolor;
            // c starts black and flips before every cell, then flips once more after each column.
            // As a result (0,0) is white, (0,1) is black, and column 1 starts black, which matches
            // getCellColor, where an even column plus row sum is white.
            for (int x = 0; x < 8; x++)
            {

                for (int y = 0; y < 8; y++)
                {
                    if (c == _blackcellscolor)
                    {
                        c = _whitecellscolor;
                    }
                    else
                    {
                        c = _blackcellscolor;
                    }
                    Pen cellPen = new Pen(c);
                    cellPen.Width = 1;

                    // Cells are laid out from _Marginpx, which the GetCellSize call above has just
                    // set. x is the column from left to right and y the row from top to bottom.
                    float xpx = (_Marginpx) + (x * CellSize.Width);
                    float ypx = (_Marginpx) + (y * CellSize.Height);
                    g.FillRectangle(cellPen.Brush, xpx, ypx, CellSize.Width, CellSize.Height);
                    cellPen.Dispose();


                }
                if (c == _blackcellscolor)
                {
                    c = _whitecellscolor;
                }
                else
                {
                    c = _blackcellscolor;
                }
            }

            //draw a border above
            //in percentage on entire img
            float drawwidth = _size.Width / 100f * _border.Width;
            // drawwidth is the border percentage of the image width, e.g. 600 / 100 * 1 = 6 px.
            // Each style keeps all of its strokes inside this outer drawwidth band.
            switch (_border.Style)
            {

                case BorderStyles.Single:

                    // A pen stroke is centered on its path, so the rectangle is inset by half the
                    // pen width to put the 6-pixel stroke on pixels 0 to 6 from each edge.
                    using (Pen pen = new Pen(_border.Color, drawwidth)) g.DrawRectangle(pen, drawwidth / 2f, drawwidth / 2f, img.Width - drawwidth, img.Height - drawwidth);
                    break;

                case BorderStyles.Double:
                    // Splits the band into thirds. With drawwidth 6, the outer line covers 0 to 2,
                    // the gap runs from 2 to 4, and the inner line covers 4 to 6 (centered at 4 +
                    // 1 = 5).
                    float thickness = drawwidth / 3;
                    using (Pen pen = new Pen(_border.Color, thickness)) g.DrawRectangle(pen, thickness / 2f, thickness / 2f, img.Width - thickness, img.Height - thickness);
                    float secondincrement = thickness * 2f;
                    using (Pen pen = new Pen(_border.Color, thickness)) g.DrawRectangle(pen, secondincrement + thickness / 2f, secondincrement + thickness / 2f, img.Width - thickness - secondincrement * 2f, img.Height - thickness - secondincrement * 2f);

                    break;

                case BorderStyles.DoubleAsymmetric:

                    // Splits the band into quarters. With drawwidth 6 the quarter is 1.5: the
                    // outer line is two quarters wide (0 to 3), the gap is one quarter (3 to 4.5)
                    // and the inner line is one quarter (4.5 to 6).
                    float thickness1 = drawwidth / 4;
                    using (Pen pen = new Pen(_border.Color, thickness1 * 2f)) g.DrawRectangle(pen, thickness1, thickness1, img.Width - thickness1 * 2f, img.Height - thickness1 * 2f);
                    float secondincrement1 = thickness1 * 3f;
                    using (Pen pen = new Pen(_border.Color, thickness1)) g.DrawRectangle(pen, secondincrement1 + thickness1 / 2f, secondincrement1 + thickness1 / 2f, img.Width - thickness1 - secondincrement1 * 2f, img.Height - thickness1 - secondincrement1 * 2f);
                    break;

                case BorderStyles.None:
                    break;
            }

            g.Save();
            g.Dispose();

            return img;
        }

        /// <summary>
        /// Paints the empty board, then for each of the 64 cells draws a cell-sized image built
        /// from the decorators whose Column and Traverse match that cell. A null list returns the
        /// plain board. A cell with no matching decorators gets a fully transparent image, so it
        /// stays unchanged.
        /// </summary>
        public Image GetEmptyBoardWithDecorators(List<CellDecorator> decorators)
        {
            Image b = GetEmptyBoard();

            if (decorators != null)
            {
                Graphics g = Graphics.FromImage(b);


                //calculate cell size
                SizeF CellSize = GetCellSize();


                for (int x = 0; x < 8; x++)
                {

                    for (int y = 0; y < 8; y++)
                    {

                        // The loop indices are cast to the column and row enums so they can be
                        // compared with the decorators' fields; index 0 is the left column and the
                        // top row.
                        CellColumns col = (CellColumns)x;
                        CellRows row = (CellRows)y;


                        float xpx = (_Marginpx) + (x * CellSize.Width);
                        float ypx = (_Marginpx) + (y * CellSize.Height);

                        // Filters the full list for each cell. The matching decorators are
                        // rendered at the cell size rounded to whole pixels, then stretched back
                        // to the exact float cell size when drawn.
                        var cellDecorators = decorators.Where(d => d.Column == col && d.Traverse == row).ToList();
                        if (cellDecorators != null)
                        {
                            //get decorator(s) image
                            Image decoratorimg = Utility.GetCellDecoratorImage(new Size(Convert.ToInt32(CellSize.Width), Convert.ToInt32(CellSize.Height)), cellDecorators);

                            //composite decorator image on cell
                            g.DrawImage(decoratorimg, xpx, ypx, CellSize.Width, CellSize.Height);
                            decoratorimg.Dispose();

                        }


                    }

                }

                g.Save();
                g.Dispose();
            }

            return b;
        }

        /// <summary>
        /// Classifies a square by the parity of column plus row index. Column 0, row 0 gives 0,
        /// which is White; column 3, row 4 gives 7, remainder 1, which is Black. This agrees with
        /// the colors painted by GetEmptyBoard.
        /// </summary>
        public CellColors getCellColor(CellLocation loc)
        {
            int rem;
            Math.DivRem((int)loc.Column + (int)loc.Traverse, 2, out rem);
            if (rem == 0)
            {
                return CellColors.White;
            }
            else
            {
                return CellColors.Black;
            }
        }

		/// <summary>
		/// Computes the grid offset and the cell size, and stores the offset in _Marginpx as a side
		/// effect. Example: a 600x600 board with a visible margin of 5 and a single border of 1
		/// gives 30 + 6 = 36 px, so each cell is (600 - 72) / 8 = 66 px square. A border with style
		/// None adds nothing, whatever its Width. Both thicknesses come from the width, so on a
		/// non-square board the same pixel offset is subtracted from the height.
		/// </summary>
		public SizeF GetCellSize()
		{

            _Marginpx = 0;

            float Margin_width = 0;
            float border_width = 0;

            if (_margin.Visible)
            {
                Margin_width = _size.Width / 100f * _margin.Thick;
            }

            if (_border.Style != BorderStyles.None)
            {
                border_width = _size.Width / 100f * _border.Width;
            }



            _Marginpx = Margin_width + border_width ;


            float bh = _size.Height - _Marginpx*2;
            


            float r_width = _size.Width - (_Marginpx * 2);
            return new SizeF(r_width / 8, bh / 8);
		}

        /// <summary>
        /// Draws the full position: the decorated empty board, then the selection highlight, then
        /// each piece's image with optional fairy labels. Pieces of type None are skipped, as are
        /// pieces whose image file is not found; the caller owns the returned image.
        /// </summary>
        public System.Drawing.Image GetCompleteBoard(PositionInfo posinfo)
        {

            Image b_img = GetEmptyBoardWithDecorators(posinfo.CellDecorators);

            Graphics g = Graphics.FromImage(b_img);

            #region graphic quality

            g.CompositingMode = CompositingMode.SourceOver;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            #endregion

            //calculate cell size
            SizeF CellSize = GetCellSize();

            //calculate cell area
            SizeF Cellnewsize = GetCellArea(CellSize);

            PointF pos = new System.Drawing.PointF(1, 1);


            //show selectedcell
            if (_selectedcell != null)
            {
                // The selection's pixel origin is its column and row index times the cell size,
                // offset by _Marginpx.
                pos = new PointF(_Marginpx + ((int)_selectedcell.Location.Column * CellSize.Width), _Marginpx + ((int)_selectedcell.Location.Traverse * CellSize.Height));
                Pen p = new Pen(_selectionhilightBorderColor);
                // The outline is 2% of the cell width, e.g. 1.32 px for a 66-pixel cell. The
                // rectangle is inset by half of that so the stroke stays inside the cell. A
                // Transparent background means the fill step is skipped.
                p.Width = CellSize.Width * 0.02f;

                float _X = pos.X;
                float _Y = pos.Y;

                if (_selectionhilightBackground != Color.Transparent)
                {
                    using (Brush brush = new SolidBrush(_selectionhilightBackground)) g.FillRectangle(brush, _X, _Y, CellSize.Width, CellSize.Height);
                }

                g.DrawRectangle(p, _X + (p.Width / 2), _Y + (p.Width / 2), CellSize.Width - p.Width, CellSize.Height - p.Width);
                p.Dispose();

            }

            foreach (Piece p in posinfo.Pieces)
            {
                if (p.Type != PieceTypes.None)
                {
                    pos = new System.Drawing.PointF(_Marginpx + ((int)p.Location.Column * CellSize.Width), _Marginpx + ((int)p.Location.Traverse * CellSize.Height));


                    // The image file's base name is the color's integer value, an underscore, and
                    // the type's integer as two digits; color 1 and type 5 give "1_05".
                    string file = ((int)p.Color).ToString() + "_" + ((int)p.Type).ToString("00");

                    // Looks are read from piecelooks/<look name in lower case>/ under the
                    // process's current directory, so which files are found depends on the working
                    // directory at call time.
                    string directory = Environment.CurrentDirectory + System.IO.Path.DirectorySeparatorChar + "piecelooks" + System.IO.Path.DirectorySeparatorChar + this.PieceLookName.ToLower() + System.IO.Path.DirectorySeparatorChar;

                    if (System.IO.Directory.Exists(directory))
                    {
                        // Any extension matches, and if several files share the base name the
                        // first one returned is used. With no match, file stays the bare base
                        // name, and the File.Exists check below tests it relative to the current
                        // directory.
                        string[] files = System.IO.Directory.GetFiles(directory, file + ".*");

                        if (files.Length > 0)
                        {
                            file = files[0];
                        }

                        if (System.IO.File.Exists(file))
                        {
                            // Rotation is counted in 45-degree steps, so a Rotation value of 2
                            // turns the piece 90 degrees clockwise.
                            int Angolo = 45 * (int)p.Rotation;
                            //piece image
                            Image img = System.Drawing.Image.FromFile(file);


                            // Stretches the image to the cell area (the cell size divided by 1.15,
                            // then truncated), so 66 px becomes 57 px, without keeping the aspect
                            // ratio. The image loaded from the file is released right after.
                            Image imgscaled = Utility.ScaleToFitSize(img, Cellnewsize);
                            img.Dispose();

                            //rotate image
                            Image imgrotated = Utility.RotateImage(ref imgscaled, Angolo);

                            // Centers the rotated image in its cell: an unrotated 57-pixel piece
                            // in a 66-pixel cell gets an offset of 4.5 px. A 45-degree turn
                            // enlarges the bounds to 81 px, which makes the offset negative, so
                            // the image extends beyond the cell.
                            float diff_xy = (CellSize.Width - imgrotated.Width) / 2;
                            float xpos = pos.X + diff_xy;
                            float ypos = pos.Y + (CellSize.Height - imgrotated.Height) / 2;

                            g.DrawImage(imgrotated, xpos, ypos, imgrotated.Width, imgrotated.Height);


                            // Label text contrasts with the square's color: black on light
                            // squares, white on dark ones, using the brightness threshold in
                            // Utility. The outline is drawn in the square's own color around the
                            // letters.
                            Color cellColor = (getCellColor(p.Location) == CellColors.Black ? _blackcellscolor : _whitecellscolor);

                            // The font is created only to supply a family for
                            // GraphicsPath.AddString. Label size is 30% of the cell height and the
                            // outline width 5% of it.
                            Font f = new Font("Sans", CellSize.Height * 0.3f, FontStyle.Bold, GraphicsUnit.Pixel);
                            Color textColor = Utility.getColorForGoodRead(cellColor, Color.Black, Color.White);

                            FontFamily fa = f.FontFamily;

                            float outlineWidth = CellSize.Height * 0.05f;

                            if (_showFairyInfos)
                            {


                                //draw fairy attribute
                                if (p.FairyAttribute != PieceAttributes.None)
                                {
                                    // The default StringFormat places the attribute's short text
                                    // at the top-left of the cell rectangle. The path is stroked
                                    // first and filled second, so the fill covers the inner half
                                    // of the outline.
                                    StringFormat fairylocation = new StringFormat();

                                    GraphicsPath pathfayattri = new GraphicsPath();

                                    pathfayattri.AddString(p.GetFairyAttributeShortDesc(), fa, 0, CellSize.Height * 0.3f, new RectangleF(pos, CellSize), fairylocation);
                                    using (Pen pen = new Pen(cellColor, outlineWidth)) g.DrawPath(pen, pathfayattri);
                                    using (Brush brush = new SolidBrush(textColor)) g.FillPath(brush, pathfayattri);
                                    pathfayattri.Dispose();
                                    fairylocation.Dispose();
                                }

                                //draw fairy type
                                if (p.FairyType != null && p.FairyType != "")
                                {

                                    // Far alignment on both axes puts the upper-cased fairy type
                                    // in the cell's bottom-right corner.
                                    StringFormat fairylocation = new StringFormat();
                                    fairylocation.Alignment = StringAlignment.Far;
                                    fairylocation.LineAlignment = StringAlignment.Far;
                                    GraphicsPath pathfayname = new GraphicsPath();

                                    pathfayname.AddString(p.FairyType.ToUpper(), fa, 0, CellSize.Height * 0.3f, new RectangleF(pos, CellSize), fairylocation);
                                    using (Pen pen = new Pen(cellColor, outlineWidth)) g.DrawPath(pen, pathfayname);
                                    using (Brush brush = new SolidBrush(textColor)) g.FillPath(brush, pathfayname);
                                    pathfayname.Dispose();
                                    fairylocation.Dispose();

                                }
                            }

                            f.Dispose();
                            imgscaled.Dispose();
                            imgrotated.Dispose();
                        }
                    }

                }
            }

            g.Save();
            g.Dispose();

            return b_img;
        }

        /// <summary>
        /// The piece drawing area is the cell size divided by 1.15, which leaves about 13% of the
        /// cell as padding around the piece; 66 becomes about 57.39.
        /// </summary>
        private SizeF GetCellArea(SizeF CellSize)
        {
            //calculate cell area
            double w = CellSize.Width / 1.15;
            double h = CellSize.Height / 1.15;

            return new SizeF(Convert.ToSingle(w), Convert.ToSingle(h));
        }


       

        /// <summary>
        /// Colors for the selection frame and its fill; a Transparent fill makes GetCompleteBoard
        /// skip the fill step.
        /// </summary>
        private Color _selectionhilightBorderColor = System.Drawing.Color.Red;
        private Color _selectionhilightBackground = System.Drawing.Color.Transparent;
		public Color SelectionHilightBorderColor
		{
			get 
			{
				return _selectionhilightBorderColor;
			}
			set 
			{
				_selectionhilightBorderColor = value;
			}
		}
        public Color SelectionHilightBackGround
        {
            get
            {
                return _selectionhilightBackground;
            }
            set
            {
                _selectionhilightBackground = value;
            }
        }

    }
}
