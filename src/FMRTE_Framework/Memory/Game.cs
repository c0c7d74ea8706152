/*
 * The game as the game objects see it: FMRTE.GetGame() gives the attached game, whose readers and
 * writers take a record's address plus a field offset and go through MemoryAccess. GetVersion
 * names the game's version from the major part of its version text. FMUtils converts the game's
 * packed dates: 32 bits holding the day of the year (0 for 1 January) in one half and the year in
 * the other. Which half holds the day depends on the version, and the game's date writer picks it
 * the way the readers do.
 */
using System;
using App2;

namespace FMRTE_Framework
{
    internal static partial class FMRTE
    {
        private static readonly Memory.Game game = new Memory.Game();

        internal static Memory.Game GetGame() => game;
    }
}

namespace FMRTE_Framework.Memory
{
    /// <summary>
    /// Game versions by the major part of the game's file version.
    /// </summary>
    internal enum FM_Version
    {
        FM2015 = 15
    }

    internal sealed class Game
    {
        /// <summary>
        /// Addresses are taken as long so that an address plus a signed offset passes as it is;
        /// only the low 32 bits are used.
        /// </summary>
        private static PackedCode At(long address) => PackedCode.FromInt64(address);

        internal int ReadInt(long address) => MemoryAccess.ReadInt32(At(address));

        internal uint ReadUInt(long address) => MemoryAccess.ReadUInt32(At(address));

        internal void WriteUInt(uint value, long address) => MemoryAccess.WriteUInt32(value, At(address));

        /// <summary>
        /// The major part of the attached game's version text; 0 when none is attached.
        /// </summary>
        internal FM_Version GetVersion()
        {
            ModuleInfo module = MemoryAccess.CurrentModule;
            Version version;
            return module != null && Version.TryParse(module.VersionDescription, out version) ? (FM_Version)version.Major : 0;
        }

        /// <summary>
        /// Stores the date in this version's order, the order its readers decode with.
        /// </summary>
        internal void WriteDateFromFM(DateTime value, long address) => MemoryAccess.WriteInt32(FMUtils.ToFMFromDate(value, GetVersion() != FM_Version.FM2015), At(address));
    }

    internal static class FMUtils
    {
        /// <summary>
        /// With daysFirst the low 16 bits hold the day and the high 16 bits the year; otherwise
        /// the reverse. A value that is no date (a zero year, or a day past the year's end) gives
        /// DateTime.MinValue.
        /// </summary>
        internal static DateTime ToDateFromFM(int value, bool daysFirst)
        {
            int low = value & 0xFFFF;
            int high = (value >> 16) & 0xFFFF;
            int day = daysFirst ? low : high;
            int year = daysFirst ? high : low;
            if (year < 1 || year > 9999 || day >= (DateTime.IsLeapYear(year) ? 366 : 365)) return DateTime.MinValue;
            return new DateTime(year, 1, 1).AddDays(day);
        }

        internal static int ToFMFromDate(DateTime value, bool daysFirst)
        {
            int day = value.DayOfYear - 1;
            return daysFirst ? (value.Year << 16) | day : (day << 16) | value.Year;
        }
    }
}
