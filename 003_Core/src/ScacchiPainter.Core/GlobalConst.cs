/*
 * Regular expression for one solution row. Group n captures a move number from 1 to 9, and the A
 * and B group sets each capture a half-move with its from and to squares.
 */
namespace ScacchiPainter.Core
{
    public static class GlobalConst
    {
        public const string POPEYE_HELPMATES_ROW_PATTERN = @"(?:\s+)(?<n>[1-9])\.(?<sA>\.\.|(?:(?<cpA>[a-h][1-8])[-\*](?<caA>[a-h][1-8])|(?<pA>[a-zA-Z]+)(?<cpA>[a-h][1-8])[-\*](?<caA>[a-h][1-8]))(?<efA>\[[^\[]*\])?(?<prA>=[a-zA-Z]*)?(?<ckA>\s\+)?\s[\+]?)(?:[\?!#=\+]|(?<sB>(?:(?<cpB>[a-h][1-8])[-\*](?<caB>[a-h][1-8])|(?<pB>[a-zA-Z]+)(?<cpB>[a-h][1-8])[-\*](?<caB>[a-h][1-8]))(?<efB>\[[^\[]*\])?(?<prB>=[a-zA-Z]*)?(?<ckB>\s\+)?)(?<end>\s[#=\+])?)\s?";
    }
}
