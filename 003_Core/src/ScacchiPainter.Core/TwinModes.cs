namespace ScacchiPainter.Core
{
    /// <summary>
    /// Normal is 0, so it is this type's default; Combined is 1.
    /// </summary>
    public enum TwinModes
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Normal,
        Combined
    }
}
