/*
 * Small shared members that the club, nation, competition and place code calls: the text joiner
 * that currency labels and status lines are built with.
 */

namespace App2
{
    internal static class StringJoiner
    {
        internal static string JoinThreeStrings(string first, string second, string third) => string.Concat(first, second, third);
    }
}
