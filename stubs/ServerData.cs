/*
 * Stand-in for the game-data server's access layer and the client framework that the scout
 * report names (FM_SERVER_DB_ACCESS_LAYER, Client_Framework): neither can be had. The data
 * access answers from the database this program loaded from the game: a player by the ID the
 * report is given, which for a player who is also staff is his staff record's.
 */
using App2;
using FMRTE_Framework.GameObjects;

namespace FM_SERVER_DB_ACCESS_LAYER
{
    internal static class Data
    {
        internal sealed class Game
        {
            internal static readonly Game Singleton = new Game();

            internal readonly PlayerTable Players = new PlayerTable();
        }

        internal sealed class PlayerTable
        {
            internal Player Get(uint id) => (Player)GameDatabase.PlayerStaffLinks.Find(p => p.StaffID == id) ?? GameDatabase.Players.Find(p => p.Address == id);
        }
    }
}

// The scout report names this namespace in a using line and nothing from it; it holds no type.
namespace Client_Framework
{
}
