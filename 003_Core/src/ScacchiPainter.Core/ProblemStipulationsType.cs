namespace ScacchiPainter.Core
{
    public enum ProblemStipulationsType
    {
        //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
        Other,
        Direct,
        Help,
        Self,
        ProofGame,
        ShortProofGame,
        Study,
        RetroAnalisys,
        Reflex,
        HelpSelf
    }
}
