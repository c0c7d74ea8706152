/*
 * The kinds that people's records store as small numbers: a deal's kind, a contract clause's
 * kind, a squad number's kind and an unhappiness record's kind. Only the names that the code uses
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
}
