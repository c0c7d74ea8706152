/*
 * Small members that the player pages call by name: for PlayerSortComparer, the comparer's column
 * order and the two numbers it sorts players by (the best of a player's position ratings, and his
 * age); for the name and swap pages, the reader and the setter of a player's team; for the
 * player pages' load, the builders of the player from the record's pointer (as a player who is
 * also staff when a staff link names it), the check that the record is a loaded one, the name of a
 * player and his contract, the call that builds a page from its markup, and the
 * rating sheet's two ratings of a position (from current and from potential ability); for the
 * formation panel, its seed ratings' slot, its icon folder and the empty icon picture. Each
 * passes straight through to the member its name implies, or is a slot.
 */
using System.Collections.Generic;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class ComparerSortOrderReader
    {
        internal static List<string> Invoke(FMRTE_GUI.Core.WPFListView.ListViewCustomComparer comparer) => comparer.SortOrder;
    }
    internal sealed class BestPositionRating
    {
        internal static int Call(Positions group)
        {
            sbyte[] ratings = { group.GK, group.SW, group.DL, group.DC, group.DR, group.DMC, group.WBL, group.WBR, group.ML, group.MC, group.MR, group.AML, group.AMC, group.AMR, group.ST };
            int best = 0;
            foreach (sbyte rating in ratings)
            {
                if (rating > best) best = rating;
            }
            return best;
        }
    }
    internal sealed class PlayerAgeSortReader
    {
        internal static int Call(Player player) => player.Age;
    }
    internal sealed class PlayerTeamReader
    {
        internal static Team GetTeam(Player player) => player.Team;
        internal static Team Invoke(Player player) => player.Team;
    }
    internal sealed class TeamAssigner
    {
        internal static void Assign(Player player, Team team) => player.Team = team;
    }
    internal sealed class PlayerNameEditorInitializer
    {
        internal static void Invoke(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
    }
    internal sealed class PlayerUnhappinessHolder
    {
        // The "nothing" record an unhappiness editor starts from until it is given one; never set.
        internal static PlayerUnhappiness Value;
    }
    internal sealed class NoBonus
    {
        // The bonus a bonus editor starts from until it is given one; never set.
        internal static Bonus Reward;
    }
    internal sealed class NameChangePageInitializer
    {
        internal static void Initialize(System.Windows.Markup.IComponentConnector page) => page.InitializeComponent();
    }
    internal sealed partial class PlayerAtAddress
    {
        internal static Player Invoke(uint ptr) => new Player(ptr);
        internal static Player CreatePlayer(uint ptr) => new Player(ptr);
        internal static Player Create(uint ptr) => new Player(ptr);
    }
    internal sealed partial class PlayerStaffAtAddress
    {
        internal static Player Invoke(uint ptr) => new PlayerStaff(ptr);
        internal static Player CreatePlayer(uint ptr) => new PlayerStaff(ptr);
        internal static Player Create(uint ptr) => new PlayerStaff(ptr);
    }
    internal sealed partial class FullNameReader
    {
        internal static string Invoke(Player player) => player.Fullname;
    }
    internal sealed partial class ContractOfStaffOrPlayer
    {
        internal static Contract Invoke(Player player) => player.Contract;
    }
    internal sealed partial class PlayerRatingValueReader
    {
        internal static int GetRating(FMRTE_Framework.Scouting.PlayerRating rating) => rating.Rating;
    }
    internal sealed partial class PotentialRatingReader
    {
        internal static int GetRating(FMRTE_Framework.Scouting.PlayerRating rating) => rating.PotentialRating;
    }

    // The position ratings that the formation panel is seeded from when it is made: the filter
    // windows' panels stand for no player, so the empty record (no address), whose ratings read 0.
    internal sealed class ZeroAddressPositions
    {
        internal static Positions Value = new Positions(0);
    }

    // The folder that the formation panel's icon files are found under: the process's current one,
    // ending in a separator, as its caller appends the file's relative path straight onto it.
    internal sealed class FileOperations
    {
        internal static string GetCurrentDirectory() => System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar;
    }
}

// Namespaces that the player pages' using lines name and whose types no file here uses.
namespace FMRTE_Framework.DataTools
{
}

namespace FMRTE_Framework.Utilities
{
}
