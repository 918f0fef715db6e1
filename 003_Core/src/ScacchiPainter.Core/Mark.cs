/*
 * Holds one mark as plain mutable data: a cell location, one of two styles and a colour string,
 * none of them checked when set.
 */
namespace ScacchiPainter.Core
{
    public class Mark
    {
        public enum MarkStyles
        {
            Filled,
            Pattern
        }


        CellLocation _location;
        MarkStyles _markstyle;
        string _argbcolor;
        /// <summary>
        /// MarkStyle starts as Filled, the enum's zero value, and the colour string starts null.
        /// </summary>
        public Mark()
        {
        }

        public CellLocation Location
        {
            get { return _location; }
            set { _location = value; }
        }
        public MarkStyles MarkStyle
        {
            get { return _markstyle; }
            set { _markstyle = value; }
        }

        public string ARGBColor
        {
            get { return _argbcolor; }
            set { _argbcolor = value; }
        }
    }
}
