/*
 * Small members that the club, nation, stadium and competition pages call by name: the colours
 * the kit preview paints its marker shades with, and the sides a wage contribution is edited as.
 */
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework
{
    internal static class UnrealHelpers
    {
        internal static System.Windows.Media.Color GkLineColour(KitAndColours kc) => kc.GkLineColour;

        internal static System.Windows.Media.Color PrimaryColour(KitAndColours kc) => kc.PrimaryColour;

        internal static System.Windows.Media.Color PrimaryColour2(KitAndColours kc) => kc.PrimaryColour2;
    }
}

namespace App2
{
    /// <summary>
    /// The side a wage contribution is edited as: YourClub when the page's club pays, Foe when the
    /// other club does.
    /// </summary>
    internal enum Flag
    {
        Foe,
        YourClub
    }
}
