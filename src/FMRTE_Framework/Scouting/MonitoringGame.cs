/*
 * The game that a formation is scored against: it gives the player behind an id of a best team
 * and the position a formation plays in one of its slots. One shared instance serves every
 * formation.
 */
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.Scouting
{
    internal sealed class MonitoringGame
    {
        internal static readonly MonitoringGame Instance = new MonitoringGame();

        /// <summary>
        /// A best team keeps each player by the address of his record, which is his PlayerId.
        /// </summary>
        internal Player GetPlayer(uint playerId)
        {
            return Player.GetPlayer(playerId);
        }

        internal EnumPlayerPositions calculatePosition(Formation formation, short slot)
        {
            return formation.GetPosition(slot);
        }
    }
}
