namespace ScacchiPainter.Core
{
    public enum TwinTypes
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Diagram,
        MovePiece,
        RemovePiece,
        AddPiece,
        Substitute,
        SwapPieces,
        Rotation90,
        Rotation180,
        Rotation270,
        TraslateNormal,
        TraslateToroidal,
        MirrorVertical,
        MirrorHorizontal,
        ChangeProblemType,
        AfterKey,
        SwapColors,
        Duplex,
        Stipulation
    }
}
