namespace ScacchiPainter.Core
{
    /// <summary>
    /// Mate starts at 1 and Stalemate follows as 2, so default value 0 names no member.
    /// </summary>
    public enum ProblemStipulationsObjective
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Mate = 1,
        Stalemate
    }
}
