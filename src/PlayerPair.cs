/*
 * Swaps two players between their clubs: each player is given the team the other played for,
 * and takes the other's place in that team's list of players.
 * The rest of the class (the two players, kept by the constructor) is at the end of
 * StaffJobAssigner.cs; Apply is the part the name editor's save calls.
 */
using System;

namespace App2 {
  sealed internal partial class PlayerPair {
    /// <summary>
    /// Both teams are read before either is written. Reports whether anything changed: two
    /// players of the same team are left as they are.
    /// </summary>
    internal bool Apply() {
      FMRTE_Framework.GameObjects.Team firstTeam = PlayerTeamReader.GetTeam(firstPlayer);
      FMRTE_Framework.GameObjects.Team secondTeam = PlayerTeamReader.GetTeam(secondPlayer);
      if (firstTeam.Equals(secondTeam)) {
        return false;
      }
      TeamAssigner.Assign(firstPlayer, secondTeam);
      TeamAssigner.Assign(secondPlayer, firstTeam);
      firstTeam.ReplacePlayer(firstPlayer, secondPlayer);
      secondTeam.ReplacePlayer(secondPlayer, firstPlayer);
      return true;
    }
  }
}
