namespace ScacchiPainter.Core
{
    /// <summary>
    /// Types of Options of any given Option Solver for Popeye
    /// </summary>
    public enum PopeyeOptions
    {
        /// <summary>
        /// Produce a try play: -try x y : x=try-move y=refutation move
        /// </summary>
        Try,
        /// <summary>
        /// Defines the defence to be produced using -try:  -defence x 
        /// </summary>
        Defence,
        /// <summary>
        /// Causes PoePye to produce the set-play. The option may be used to state explicitly that the option 'threat' cannot be applied to the defender
        /// </summary>
        SetPlay,
        /// <summary>
        /// Causes Popeye to show refutations occurring after the second half-move
        /// </summary>
        Threat,
        /// <summary>
        /// Changes Popeye into help mode with white to play first
        /// </summary>
        WhiteToPlay,
        /// <summary>
        /// A popular series option is -variation k, which will produce variations 1 to k or use will produce all variations.
        /// </summary>
        Variation,
        /// <summary>
        /// The number that precedes the moves in the output is dictated by the orientation of the board
        /// </summary>
        MoveNumbers,
        /// <summary>
        /// Set the initial move number to x
        /// </summary>
        StartMoveNumber_x,
        /// <summary>
        /// w and b are either +, - or irrelevant: the white/black (k) is placed where the sign is - 
        /// </summary>
        NoWk,
        /// <summary>
        /// w and b are either +, - or irrelevant: the white/black (k) is placed where the sign is + 
        /// </summary>
        NoBk,
        /// <summary>
        /// The option -duplex is equivalent to -halfduplex y
        /// </summary>
        Duplex,
        /// <summary>
        /// Causes Popeye to print variations without threats postponed
        /// </summary>
        NoThreat,
        /// <summary>
        /// When n variations result the option -solutions m causes the variations to be output in groups of m
        /// </summary>
        MaxSolutions,
        /// <summary>
        /// The maximum number of flightsquares used by any solution which fits the criteria will be output
        /// </summary>
        MaxFlightsquares,
        /// <summary>
        /// The option -enpassant tells Popeye to take note of the flights created by any two square pawn move as well
        /// </summary>
        EnPassant,
        /// <summary>
        /// -mutualcastling is not applicable for fairy chess
        /// </summary>
        CastlingMutuallyExclusive_wrooksquare_brooksquare,
        /// <summary>
        /// For example: -noboard a8 c8
        /// </summary>
        NoBoard,
        /// <summary>
        /// The option -noshort causes short variations to be omitted
        /// </summary>
        NoShortVariations,
        /// <summary>
        /// When the option -halfduplex is used Popeye considers half solutions to be by the white piece and the other half by the black piece(when there are an odd number 
        ///   solutions the extra one is included in the black field)
        /// </summary>
        HalfDuplex,
        /// <summary>
        /// Post key play
        /// </summary>
        PostKeyPlay,
        /// <summary>
        /// The option -nontrivial restricts the output to variations with at lest m moves vaying the power of movement of the selected pieces in the zero position. 
        ///   It is a series option and n should always be 0
        /// </summary>
        NonTrivial_m_n,
        /// <summary>
        /// '-intelligent' and '-nointelli' make Popeye calculate the exact thretolength, maxlength and stipulation length if possible
        /// </summary>
        Intelligent,
        /// <summary>
        /// -maxtime will cause popeye to output at most x solutions taking at most y seconds per variation. This options is helpful when working with very complex
        ///  positions as it's guessing is likely to be enough for composed fairy problems. n defines the minimum number of moves to be accepted when a minimum time is specified
        /// </summary>
        MaxTime,
        /// <summary>
        /// The option -nocastling noshortcastling -noshortcastlingformd -noshortcastlinsformr u
        /// </summary>
        NoCastling,
        /// <summary>
        /// The option -adsquodblibet may be used to to output only a number of the best quodlibet variations
        /// </summary>
        Quodlibet,
        /// <summary>
        /// When Popeye calculates a problem it beeps when finished
        /// </summary>
        Beep,
        /// <summary>
        /// If a piece checks the black/white king and is captured and the rerouting pieces are identical, then the rerouting piece should be the mating piece
        /// </summary>
        KeepMatingPiece,
        /// <summary>
        /// The name follows the pattern of StartMoveNumber_x, NonTrivial_m_n and
        /// CastlingMutuallyExclusive_wrooksquare_brooksquare, where the part after the underscore
        /// names the option's arguments. No member has an explicit value, so each value is its
        /// position in the list. Insert new members only after this one, or every later value
        /// moves.
        /// </summary>
        LastCapture_color
    }
}
