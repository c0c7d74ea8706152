/*
 * Look-ups over the loaded game data that the club clause page makes: a club by its record's
 * pointer, and the clauses in the contracts of a club's players. The kinds of a contract's
 * appearance clauses are listed with them.
 */
using System.Collections.Generic;
using App2;
using FMRTE_Framework.GameObjects;

namespace FMRTE_Framework.DBEF
{
    internal static class ClubDB
    {
        internal static Club GetObjectByRefType(uint ptr) => new Club(ptr);
    }

    internal static class PlayerClauseDB
    {
        /// <summary>
        /// The clauses of every loaded player whose team belongs to the club, in the order of the
        /// players list.
        /// </summary>
        internal static List<PlayerClause> GetPlayerClauseListByReferenceType(Club club)
        {
            List<PlayerClause> clauses = new List<PlayerClause>();
            foreach (Player player in GameDatabase.Players)
            {
                if (player.Team.Club.Address == club.Address && player.Contract != null)
                    clauses.AddRange(player.Contract.Clauses);
            }
            return clauses;
        }
    }
}

namespace FMRTE_Framework.Utils
{
    /// <summary>
    /// When a clause's appearance counts, in the order the club clause page lists them.
    /// </summary>
    internal enum AppearenceType : byte
    {
        PlayerRenewal,
        PlayerChairmanFirstMeeting,
        PlayerManagerTrainingSession,
        StrikerScoreInGame,
        GKConcedesInBigMatch
    }
}
