namespace ScacchiPainter.Core
{
    //WARNING!!! Adding or modifying enum consts breaks everything that uses this enumeration!!!
    public enum ProblemisteChars
    {
        WKing = 0xc0,
        WQueen = 0xc1,
        WTower = 0xc2,
        WBishop = 0xc3,
        WHorse = 0xc4,
        WPawn = 0xc5,
        /// <summary>
        /// Black codes repeat the white order six higher: BQueen 0xc7 = WQueen 0xc1 + 6.
        /// </summary>
        BKing = 0xc6,
        BQueen = 0xc7,
        BTower = 0xc8,
        BBishop = 0xc9,
        BHorse = 0xca,
        BPawn = 0xcb,
    }
}
