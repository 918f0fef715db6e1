/*
 * Holds one twin of a problem: a twin type, a mode, and up to three string operands whose meaning
 * depends on the type. ToString renders a short label for each type from those operands.
 * ProblemisteUtility.CleanValues blanks the operands a given type does not use.
 */
using System;

namespace ScacchiPainter.Core
{
    public class Twin
    {
        private TwinTypes _type;
        private string _value1;
        private string _value2;
        private string _value3;
        private TwinModes _mode;
        
        public TwinTypes Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        public string Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
        public string Value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }
        public TwinModes Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }


        /// <summary>
        /// Starts as a plain diagram in Normal mode, with all operands empty rather than null.
        /// </summary>
        public Twin()
        {
            _type = TwinTypes.Diagram;
            _mode = TwinModes.Normal;
            _value1 = "";
            _value2 = "";
            _value3 = "";
        }
        /// <summary>
        /// Keeps the text in Value1 with the type set to Diagram. ToString still prints "Diagram",
        /// so the text can be read only through Value1.
        /// </summary>
        public Twin(string twindesc)
        {
            _type = TwinTypes.Diagram;
            _mode = TwinModes.Normal;
            _value1 = twindesc;
            _value2 = "";
            _value3 = "";
        }


        /// <summary>
        /// Labels use the operands as stored, e.g. MovePiece with "e2" and "e4" gives "e2 -&gt;
        /// e4".
        /// </summary>
        public override string ToString()
        {
            switch (_type)
            {
                case TwinTypes.Diagram:
                    return "Diagram";
                case TwinTypes.MovePiece:
                    return _value1 + " -> " + _value2;
                case TwinTypes.RemovePiece:
                    return "- " + _value1;
                case TwinTypes.AddPiece:
                    // The three operands are joined with no separators and then trimmed, so empty
                    // ones simply disappear.
                    return "+ " + (_value1 + _value2 + _value3).Trim(); 
                case TwinTypes.Substitute:
                    return _value1 + " ==> " + _value2;
                case TwinTypes.SwapPieces:
                    return _value1 + " <-> " + _value2;
                case TwinTypes.Rotation90:
                    return "Rotation 90°";
                case TwinTypes.Rotation180:
                    return "Rotation 180°";
                case TwinTypes.Rotation270:
                    return "Rotation 270°";
                case TwinTypes.TraslateNormal:
                    return "Traslate: " + _value1 + " -> " + _value2;
                case TwinTypes.TraslateToroidal:
                    return "Toroidal Tr.: " + _value1 + " -> " + _value2;
                case TwinTypes.MirrorHorizontal:
                    return "Horizz. Mirror";
                case TwinTypes.MirrorVertical:
                    return "Vert. Mirror";
                case TwinTypes.ChangeProblemType:
                    return string.Format("ChangeType: {0} {1} {2}", _value1, _value2, _value3);
                case TwinTypes.Duplex:
                    return "Duplex";
                case TwinTypes.AfterKey:
                    return "After Key";
                case TwinTypes.SwapColors:
                    return "Swap colors";
                case TwinTypes.Stipulation:
                    return "Stipulation > " + _value1;
                default:
                    // Types without their own case join all three operands with dashes and trim
                    // the outer dashes. For example, "x", "", "" gives "x", and "x", "", "z" gives
                    // "x--z".
                    return (_value1 + "-" + _value2 + "-" + _value3).Trim('-'); 
            }
        }
    }
}
