/*
 * Identifies a board square by a column enum and a row enum, both settable after construction.
 * IsSameLocationOf compares squares by value. Two text forms are offered: the enum names joined by
 * a comma, and the letter-plus-digit short name that matches Cell.GetCellDesc.
 */
using System;

namespace ScacchiPainter.Core
{
    public class CellLocation
    {
        CellColumns _column;
        public CellColumns Column {
            get { return _column; }
            set { _column = value; }
        }

        CellRows _traverse;
        public CellRows Traverse
        {
            get { return _traverse; }
            set { _traverse = value; }
        }

        public CellLocation(CellColumns column, CellRows traverse)
        {
            _column = column;
            _traverse = traverse;
        }

        /// <summary>
        /// Compares the two enum values rather than references, so separate instances for the same
        /// square match; a null argument throws.
        /// </summary>
        public Boolean IsSameLocationOf(CellLocation location)
        {
            return (_column == location.Column && _traverse == location.Traverse);
        }


        /// <summary>
        /// Joins the enum member names, so ColA and Row1 give "ColA,Row1". Enum.GetName returns
        /// null for an undefined value, and string concatenation treats that as empty.
        /// </summary>
        public override string ToString()
        {
            return Enum.GetName(typeof(CellColumns),_column) + "," + Enum.GetName(typeof(CellRows), _traverse);
        }
        /// <summary>
        /// Same mapping as Cell.GetCellDesc: a lowercase column letter followed by the row digit,
        /// so ColH and Row8 give "h8". Unmatched values add nothing.
        /// </summary>
        public string ToShortString()
        {
            String colTxt = "";
            switch (_column)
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
            switch (_traverse)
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
    }
}
