/*
 * Small members that the contract, clause, transfer-proposal, retirement and training-position
 * pages call by name: the height text of a player in the user's units, and the getters, setters
 * and slots those pages read a record through. Each passes straight through to the member its
 * name implies, or is a slot.
 */
using System;
using System.Globalization;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal static class InternationalisationHelper
    {
        /// <summary>
        /// The player's height in centimetres, or in feet and inches where the user's region does
        /// not measure in metres.
        /// </summary>
        internal static string CreateHeightText(Player player)
        {
            int centimetres = player.Height;
            if (RegionInfo.CurrentRegion.IsMetric)
                return centimetres + " cm";
            int inches = (int)Math.Round(centimetres / 2.54);
            return inches / 12 + "' " + inches % 12 + "\"";
        }
    }
}
namespace App2
{
    internal sealed partial class NationLoader
    {
        /// <summary>
        /// The stance record at the address a stance's ID gives.
        /// </summary>
        internal static ClubStance Load(uint ptr) => new ClubStance(ptr);
    }

    internal sealed class NumericToIntCaster
    {
        internal static int ToInt(PackedCode value) => PackedCode.ToInt32(value);
    }
}

// The objective item names this namespace in a using line and nothing from it; it holds no type.
namespace FMRTE_Framework.Interfaces
{
}
