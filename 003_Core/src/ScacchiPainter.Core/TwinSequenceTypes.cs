namespace ScacchiPainter.Core
{
    /// <summary>
    /// Normal is 0, so it is this type's default; Progressive is 1.
    /// </summary>
    public enum TwinSequenceTypes
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Normal,
        Progressive
    }
}
