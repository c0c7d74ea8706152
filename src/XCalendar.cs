/*
 * Declares sealed classes that each expose one static field, letting any code in the assembly
 * store and later read back one club, standing, contract, transfer, agent, backup, tree item,
 * button or list. All these fields start null, and nothing here sets or clears them. Also defines
 * a two-value activity state and a struct shaped like the native window-class record.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FMRTEService;
using FMRTE_Framework.BackupManager;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed class ContractBonusArrayHolder
    {
        internal static ServiceContractBonus[] Item;
    }
    internal sealed class MediaClubListHolder
    {
        internal static List<MediaClub> Item;
    }
    /// <summary>
    /// Inactive is declared first and so has the value 0, which makes it the default for an unset
    /// ActivityState.
    /// Started and Completed are the database load's names for Active and Inactive.
    /// </summary>
    internal enum ActivityState
    {
        Inactive,
        Started = Active,
        Completed = Inactive,
        Active
    }
    internal sealed class TacticFamiliarityArrayHolder
    {
        internal static ServiceTacticFamiliarity[] Item;
    }
    internal sealed class SaveGameBackupHolder
    {
        internal static SaveGameBackup Item;
    }
    internal sealed class ContractRecordHolder
    {
        internal static ContractRecord Item;
    }
    internal sealed class ScheduleRecordHolder
    {
        internal static DayFirstDate Item;
    }
    internal sealed class NoClub
    {
        internal static Club Item;
    }
    internal sealed class WageContributionListHolder
    {
        internal static List<WageContribution> Item;
    }
    internal sealed class RetireListHolder
    {
        internal static List<Retire> Item;
    }
    /// <summary>
    /// The fields follow the native window-class record in order because a struct's default layout
    /// is sequential; reordering or inserting fields would break marshalling to native code.
    /// </summary>
    public struct WindowClass
    {
        public uint style;

        /// <summary>
        /// This is marshalled as a native function pointer, so the delegate must stay referenced
        /// from managed code while native code may call it, or it can be collected.
        /// </summary>
        public WindowProcedure lpfnWndProc;

        public int cbClsExtra;

        public int cbWndExtra;

        public nint hInstance;

        public nint hIcon;

        public nint hCursor;

        public nint hbrBackground;

        /// <summary>
        /// LPWStr passes the string as a null-terminated UTF-16 pointer, which matches the
        /// wide-character form of the record.
        /// </summary>
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string lpszMenuName;

        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string lpszClassName;
    }
    internal sealed class TreeViewItemHolder
    {
        internal static TreeViewItem Item;
    }
    internal sealed class StandingHolder
    {
        internal static Standing Item;
    }
    internal sealed class StandingListHolder
    {
        internal static List<Standing> Item;
    }
    internal sealed class NullButton
    {
        internal static Button Item;
    }
    internal sealed class RecordIndexHolder
    {
        internal static Dictionary<int, HotKey> Item;
    }
    internal sealed class ContentElementHolder
    {
        internal static ContentElement Item;
    }
    internal sealed class TransferInfoListHolder
    {
        internal static List<TransferInfo> Item;
    }
    internal sealed class AgentHolder
    {
        internal static Agent Item;
    }
}
