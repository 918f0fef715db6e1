/*
 * Models one board square as a location, an optional piece and a color worked out on demand from
 * column and row parity. The static helpers compute the color and the letter-plus-digit name from
 * bare enum values, so callers can use them without a Cell instance. GetCellDesc(CellLocation)
 * just passes on the location's two parts.
 */
using System;

namespace ScacchiPainter.Core
{
    public class Cell
    {
        CellLocation _location;
        public CellLocation Location { get { return _location; } set { _location = value; } }

        /// <summary>
        /// Recomputed from the current location on every read, so assigning a new Location changes
        /// the color; reading it while the location is null throws.
        /// </summary>
        public CellColors Color {
            get
            {
                return GetCellColor(_location.Column, _location.Traverse);
            }
        }
        Piece _piece;

        public Piece Piece { get { return _piece; } set { _piece = value; } }

        /// <summary>
        /// Chains to the two-argument constructor with Piece left null.
        /// </summary>
        public Cell(CellLocation location) : this(location, null)
        {
        }

        public Cell(CellLocation location, Piece piece)
        {
            _location = location;
            _piece = piece;
        }

        /// <summary>
        /// Takes each enum's integer remainder by 2, then returns White when "row remainder is 0"
        /// and "column remainder is 1" are both true or both false, and Black otherwise. Example:
        /// column 1 and row 0 make even and odd both true, so White; column 0 and row 0 give true
        /// and false, so Black.
        /// </summary>
        public static CellColors GetCellColor(CellColumns column, CellRows traverse)
        {
            int restoColonna;

            int quoziente = Math.DivRem((int)column, 2, out restoColonna);

            int restoTraversa;
            quoziente = Math.DivRem((int)traverse, 2, out restoTraversa);

            bool even = true;
            bool odd = true;

            if (restoTraversa == 1)
                even = false;
            if (restoColonna == 0)
                odd = false;

            if (even == odd) return CellColors.White;

            return CellColors.Black;
        }




        /// <summary>
        /// Maps the column to a lowercase letter and appends the row digit, so ColC and Row5 give
        /// "c5". An unmatched column adds an empty string and an unmatched row adds nothing, so the
        /// result can be partial or empty.
        /// </summary>
        public static String GetCellDesc(CellColumns column, CellRows traverse)
        {
            String colTxt = "";
            switch (column)
            {
                case CellColumns.ColA:
                    colTxt = "a";
                    break;
                case CellColumns.ColB:
                    colTxt = "b";
                    break;
                case CellColumns.ColC:
                    colTxt = "c";
                    break;
                case CellColumns.ColD:
                    colTxt = "d";
                    break;
                case CellColumns.ColE:
                    colTxt = "e";
                    break;
                case CellColumns.ColF:
                    colTxt = "f";
                    break;
                case CellColumns.ColG:
                    colTxt = "g";
                    break;
                case CellColumns.ColH:
                    colTxt = "h";
                    break;
                default:
                    colTxt = "";
                    break;
            }
            switch (traverse)
            {
                case CellRows.Row1:
                    colTxt += "1";
                    break;
                case CellRows.Row2:
                    colTxt += "2";
                    break;
                case CellRows.Row3:
                    colTxt += "3";
                    break;
                case CellRows.Row4:
                    colTxt += "4";
                    break;
                case CellRows.Row5:
                    colTxt += "5";
                    break;
                case CellRows.Row6:
                    colTxt += "6";
                    break;
                case CellRows.Row7:
                    colTxt += "7";
                    break;
                case CellRows.Row8:
                    colTxt += "8";
                    break;
            }
            return colTxt;
        }
        public static String GetCellDesc(CellLocation location)
        {
            return GetCellDesc(location.Column, location.Traverse);
        }

    }
}
