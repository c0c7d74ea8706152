/*
 * The kinds that people's records store as small numbers: a deal's kind, a contract clause's
 * kind, a squad number's kind, an unhappiness record's kind, a staff member's job, a player's
 * positions and general positions, a tactic role and its duty, and a tendency (two ranges of
 * values, the team modes up to the most defensive and the levels of independence). Only the names that the code uses
 * are given; the rest of the stored values show as their numbers.
 */
namespace FMRTE_Framework.GameObjects
{
    internal enum TransferType : byte
    {
    }

    /// <summary>
    /// Stored in one byte; the contract page offers the values 0 to 4.
    /// </summary>
    internal enum ClauseType : byte
    {
    }

    internal enum KitNumber : byte
    {
    }

    /// <summary>
    /// Stored in one signed byte, in the order the unhappiness editor lists them.
    /// </summary>
    internal enum UnhappinessType : sbyte
    {
        CantBeAccess,
        MissionLocked,
        MissionPenalized,
        MissionDelayed,
        MissionDifficultyIncreased
    }

    internal enum JobType : byte
    {
    }

    public enum EnumPlayerPositions
    {
        GK, SW, DL, DC, DR, WBL, WBR, DM, DMC, ML, MC, MR, AML, AMC, AMR, AMCL, AMCR, FS, TS, ST, Center
    }

    internal enum EnumPlayerGeneralPositions
    {
        NOPOSITION, Unknown, Goalkeeper, CentreBack, WingBack, DefensiveWingBack, CentreDefensiveMidfield,
        CentreMidfield, SupportingForward, CentreForward, Striker,
        goalkeeper, centre_backs, left_fullback, right_fullback, wing_backs, defensive_midfielders,
        central_midfielders, left_midfielders, right_midfielders, attacking_midfielders,
        centre_attacking_midfielders, strikers
    }

    internal enum PositionRole
    {
    }

    internal enum RoleDuty
    {
    }

    internal enum Tendency : byte
    {
        None,
        All_Out_Defence,
        VerySpecificModeL3,
        CompleteIndependence
    }
}
