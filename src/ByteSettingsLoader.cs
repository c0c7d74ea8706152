/*
 * Four byte settings are filled once from the shared constant table when the class is first used,
 * and either of two methods can later overwrite all four with another set read from neighbouring
 * keys. Whichever of the static constructor, LoadDefaults or LoadAlternateDefaults ran last
 * decides the current values.
 */
using System.Security;
namespace App2
{
    internal sealed class ByteSettingsLoader
    {
        internal static byte PrimaryMode;
        internal static byte SecondaryMode;
        internal static byte TertiaryMode;
        internal static byte QuaternaryMode;
        public ByteSettingsLoader()
        {
        }
        /// <summary>
        /// Runs before any field read or method call on the class, so a later load method always
        /// replaces these values rather than being replaced by them.
        /// </summary>
        static ByteSettingsLoader()
        {
            ByteSettingsLoader.PrimaryMode = (byte)IntConstants.Get(29616);
            ByteSettingsLoader.SecondaryMode = (byte)IntConstants.Get(29620);
            ByteSettingsLoader.TertiaryMode = (byte)IntConstants.Get(29624);
            ByteSettingsLoader.QuaternaryMode = (byte)IntConstants.Get(29628);
        }
        internal static void LoadDefaults()
        {
            ByteSettingsLoader.TertiaryMode = (byte)IntConstants.Get(29584);
            ByteSettingsLoader.SecondaryMode = (byte)IntConstants.Get(29588);
            ByteSettingsLoader.QuaternaryMode = (byte)IntConstants.Get(29592);
            ByteSettingsLoader.PrimaryMode = (byte)IntConstants.Get(29596);
        }
        internal static void LoadAlternateDefaults()
        {
            ByteSettingsLoader.TertiaryMode = (byte)IntConstants.Get(29600);
            ByteSettingsLoader.SecondaryMode = (byte)IntConstants.Get(29604);
            ByteSettingsLoader.QuaternaryMode = (byte)IntConstants.Get(29608);
            ByteSettingsLoader.PrimaryMode = (byte)IntConstants.Get(29612);
        }
    }
}
