/*
 * Small members that the game-memory code calls by name: the conversions between plain numbers,
 * pointer paths and the PackedCode addresses MemoryAccess takes, a date path's day order, the
 * attached game's process, WSM flag and version text, and FM2015, the game readers that
 * AddressRange and PointerPath walk memory with. Each passes straight through to the member its
 * name implies and keeps no state.
 */
using System;

namespace App2
{
    internal sealed class IdRecordFactory
    {
        internal static PackedCode CreateRecordFromId(int value) => PackedCode.FromInt32(value);
    }
    internal sealed class IntToNativeIntConverter
    {
        internal static IntPtr ToNativeInt(int value) => new IntPtr(value);
    }
    internal sealed class LongToNumericConverter
    {
        /// <summary>
        /// Keeps the low 32 bits of an address computed in long arithmetic.
        /// </summary>
        internal static PackedCode ToAddress(long value) => PackedCode.FromInt64(value);
        internal static PackedCode FromLong(long value) => PackedCode.FromInt64(value);
    }
    internal sealed class NumericWrapperConverter
    {
        /// <summary>
        /// Follows the path: the address it ends at.
        /// </summary>
        internal static PackedCode Convert(PointerPath path) => path;
    }
    internal sealed class DateDaysFirstSetter
    {
        internal static void Write(DayFirstDate date, bool daysFirst)
        {
            date.DaysFirst = daysFirst;
        }
    }
    internal sealed class ResultCodeFactory
    {
        /// <summary>
        /// A path at the address with no offsets yet.
        /// </summary>
        internal static PointerPath FromCode(int address) => new PointerPath(address);
    }
    internal sealed class IntToValueConverter
    {
        internal static DayFirstDate ToValue(int address) => DayFirstDate.FromAddress(address);
    }
    internal sealed class DaysFirstReader
    {
        internal static bool Get(DayFirstDate date) => date.DaysFirst;
    }
    internal sealed class GameTargetProcess
    {
        /// <summary>
        /// The attached game's process, whose handle the memory scanner queries regions with.
        /// </summary>
        internal static System.Diagnostics.Process Resolve(GameTarget target) => target.Process;
    }
    internal sealed class ModuleWsmFlagReader
    {
        internal static bool Invoke(ModuleInfo module) => module.isWSM;
    }
    internal sealed class ModuleVersionReader
    {
        /// <summary>
        /// The module's version text, which data sources match against the versions they support.
        /// </summary>
        internal static string Invoke(ModuleInfo module) => module.VersionDescription;
    }
    internal static class FM2015
    {
        internal static uint ReadUInt(long address) => FMRTE_Framework.FMRTE.GetGame().ReadUInt(address);
        internal static int ReadInt(long address) => FMRTE_Framework.FMRTE.GetGame().ReadInt(address);
    }
}
