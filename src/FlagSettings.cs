/*
 * Twenty-two byte options and one flag are read from the shared constant table on first use of the
 * class, and two methods each swap in a whole alternative set. Both methods call
 * UnhappinessOffsets.Initialize before writing any option, so that call always comes before the
 * reassignments. IsEnabled, Option14 and Option15 are written only by the static constructor, so
 * they keep their startup values whichever set is applied later.
 */
using System.Security;
namespace App2
{
    internal sealed class FlagSettings
    {
        internal static byte Option01;
        internal static byte Option02;
        internal static byte Option03;
        internal static byte Option04;
        internal static byte Option05;
        internal static byte Option06;
        internal static byte Option07;
        internal static byte Option08;
        internal static byte Option09;
        internal static byte Option10;
        internal static byte Option11;
        internal static byte Option12;
        internal static byte Option13;
        internal static byte Option14;
        internal static byte Option15;
        internal static byte Option16;
        internal static byte Option17;
        internal static byte Option18;
        internal static byte Option19;
        internal static byte Option20;
        internal static byte Option21;
        internal static byte Option22;
        /// <summary>
        /// Any nonzero table entry counts as true, so 1, 5 or -1 all enable it and only 0 leaves it
        /// false.
        /// </summary>
        internal static bool IsEnabled;
        public FlagSettings()
        {
        }
        /// <summary>
        /// Keys step by 4 from 29788 to 29876, one per field in declaration order. Each int is
        /// narrowed to a byte, which in the default unchecked context keeps only the low eight
        /// bits, so a stored 300 would read as 44.
        /// </summary>
        static FlagSettings()
        {
            FlagSettings.Option01 = (byte)IntConstants.Get(29788);
            FlagSettings.Option02 = (byte)IntConstants.Get(29792);
            FlagSettings.Option03 = (byte)IntConstants.Get(29796);
            FlagSettings.Option04 = (byte)IntConstants.Get(29800);
            FlagSettings.Option05 = (byte)IntConstants.Get(29804);
            FlagSettings.Option06 = (byte)IntConstants.Get(29808);
            FlagSettings.Option07 = (byte)IntConstants.Get(29812);
            FlagSettings.Option08 = (byte)IntConstants.Get(29816);
            FlagSettings.Option09 = (byte)IntConstants.Get(29820);
            FlagSettings.Option10 = (byte)IntConstants.Get(29824);
            FlagSettings.Option11 = (byte)IntConstants.Get(29828);
            FlagSettings.Option12 = (byte)IntConstants.Get(29832);
            FlagSettings.Option13 = (byte)IntConstants.Get(29836);
            FlagSettings.Option14 = (byte)IntConstants.Get(29840);
            FlagSettings.Option15 = (byte)IntConstants.Get(29844);
            FlagSettings.Option16 = (byte)IntConstants.Get(29848);
            FlagSettings.Option17 = (byte)IntConstants.Get(29852);
            FlagSettings.Option18 = (byte)IntConstants.Get(29856);
            FlagSettings.Option19 = (byte)IntConstants.Get(29860);
            FlagSettings.Option20 = (byte)IntConstants.Get(29864);
            FlagSettings.Option21 = (byte)IntConstants.Get(29868);
            FlagSettings.Option22 = (byte)IntConstants.Get(29872);
            FlagSettings.IsEnabled = (IntConstants.Get(29876) != 0);
        }
        /// <summary>
        /// Writes twenty of the twenty-two options from keys 29632 to 29708. The writing order is
        /// not the declaration order, so the key for each option must be matched on its own line,
        /// not by its position in the field list.
        /// </summary>
        internal static void ApplyFirstSet()
        {
            // Called before any assignment so that it finishes before the options change; if it
            // throws, no option in this set has been touched.
            UnhappinessOffsets.Initialize();
            FlagSettings.Option01 = (byte)IntConstants.Get(29632);
            FlagSettings.Option02 = (byte)IntConstants.Get(29636);
            FlagSettings.Option13 = (byte)IntConstants.Get(29640);
            FlagSettings.Option07 = (byte)IntConstants.Get(29644);
            FlagSettings.Option03 = (byte)IntConstants.Get(29648);
            FlagSettings.Option04 = (byte)IntConstants.Get(29652);
            FlagSettings.Option05 = (byte)IntConstants.Get(29656);
            FlagSettings.Option06 = (byte)IntConstants.Get(29660);
            FlagSettings.Option08 = (byte)IntConstants.Get(29664);
            FlagSettings.Option09 = (byte)IntConstants.Get(29668);
            FlagSettings.Option10 = (byte)IntConstants.Get(29672);
            FlagSettings.Option17 = (byte)IntConstants.Get(29676);
            FlagSettings.Option12 = (byte)IntConstants.Get(29680);
            FlagSettings.Option16 = (byte)IntConstants.Get(29684);
            FlagSettings.Option19 = (byte)IntConstants.Get(29688);
            FlagSettings.Option18 = (byte)IntConstants.Get(29692);
            FlagSettings.Option11 = (byte)IntConstants.Get(29696);
            FlagSettings.Option20 = (byte)IntConstants.Get(29700);
            FlagSettings.Option21 = (byte)IntConstants.Get(29704);
            FlagSettings.Option22 = (byte)IntConstants.Get(29708);
        }
        /// <summary>
        /// Follows ApplyFirstSet with keys 29712 to 29784 but writes only nineteen options.
        /// Option18 is not assigned here, so after this call it holds whatever the previous load
        /// left, for example the value from ApplyFirstSet if that ran earlier.
        /// </summary>
        internal static void ApplySecondSet()
        {
            UnhappinessOffsets.Initialize();
            FlagSettings.Option01 = (byte)IntConstants.Get(29712);
            FlagSettings.Option02 = (byte)IntConstants.Get(29716);
            FlagSettings.Option13 = (byte)IntConstants.Get(29720);
            FlagSettings.Option07 = (byte)IntConstants.Get(29724);
            FlagSettings.Option03 = (byte)IntConstants.Get(29728);
            FlagSettings.Option04 = (byte)IntConstants.Get(29732);
            FlagSettings.Option05 = (byte)IntConstants.Get(29736);
            FlagSettings.Option06 = (byte)IntConstants.Get(29740);
            FlagSettings.Option08 = (byte)IntConstants.Get(29744);
            FlagSettings.Option09 = (byte)IntConstants.Get(29748);
            FlagSettings.Option10 = (byte)IntConstants.Get(29752);
            FlagSettings.Option17 = (byte)IntConstants.Get(29756);
            FlagSettings.Option12 = (byte)IntConstants.Get(29760);
            FlagSettings.Option16 = (byte)IntConstants.Get(29764);
            FlagSettings.Option19 = (byte)IntConstants.Get(29768);
            FlagSettings.Option11 = (byte)IntConstants.Get(29772);
            FlagSettings.Option20 = (byte)IntConstants.Get(29776);
            FlagSettings.Option21 = (byte)IntConstants.Get(29780);
            FlagSettings.Option22 = (byte)IntConstants.Get(29784);
        }
    }
}
