/*
 * Board coordinates as indexes: columns run from 0 for a to 7 for h, while rows count from the
 * top, so Row8 is 0 and Row1 is 7.
 */
namespace ScacchiPainter.Core
{
    public enum CellColumns
    {
        ColA,
        ColB,
        ColC,
        ColD,
        ColE,
        ColF,
        ColG,
        ColH
    }
    public enum CellRows
    {
        Row1 = 7,
        Row2 = 6,
        Row3 = 5,
        Row4 = 4,
        Row5 = 3,
        Row6 = 2,
        Row7 = 1,
        Row8 = 0
    }
}
