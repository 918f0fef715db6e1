namespace ScacchiPainter.Core
{
    /// <summary>
    /// Verbose is 0, so it is this type's default; Compact is 1.
    /// </summary>
    public enum SolutionStyle
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Verbose,
        Compact,
    }
}
