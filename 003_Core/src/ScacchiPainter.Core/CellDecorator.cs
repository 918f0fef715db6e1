/*
 * Plain data holder pairing a board column and row with a decorator type and string value.
 */
using System;

namespace ScacchiPainter.Core
{
    public class CellDecorator
    {
        public Core.CellColumns Column { get; set; }
        public Core.CellRows Traverse { get; set; }
        public Core.DecoratorType Type { get; set; }
        public String Value { get; set; }
    }
}
