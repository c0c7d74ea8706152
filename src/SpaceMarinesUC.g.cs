#pragma warning disable 1591

namespace App2 {
    
    
    /// <summary>
    /// ConnectedPage
    /// </summary>
    internal sealed partial class ConnectedPage : PageBase, System.Windows.Markup.IComponentConnector {
        private void HandleSelectionChanged(object sender) => OnSelectionChanged(sender);
        private void HandleStaffChanged(object sender) => OnStaffChanged(sender);
        [System.Serializable]
        internal sealed class NationNameFormatter
        {
            public static System.Func<FMRTE_Framework.GameObjects.Nation, string> NationNameSelector;
            public static readonly ConnectedPage.NationNameFormatter Instance = new ConnectedPage.NationNameFormatter();

            public NationNameFormatter() { }

            internal string FormatNation(FMRTE_Framework.GameObjects.Nation nation) => NationAndClubNameReader.GetNationName(nation);
        }
        private sealed class StaffNationFilter
        {
            public uint NationId;

            public StaffNationFilter() { }

            internal bool MatchesStaff(FMRTE_Framework.GameObjects.Staff staff) => staff.NationID == NationId;
        }
    }
}

#pragma warning restore 1591
