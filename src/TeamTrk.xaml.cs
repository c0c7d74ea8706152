/*
 * Loads one player for editing: Load fetches the player for the given pointer and then fills the
 * page's lists, while Save only sends a notification carrying this page and returns a message
 * string.
 */
namespace App2
{
    using FMRTE_Framework.GameObjects;

    /// <summary>
    /// Interaction logic for TeamTrk.xaml
    /// </summary>
    internal sealed partial class PlayerEditorWindow : PageBase
    {
        private Player player;

        public PlayerEditorWindow()
        {
            PlayerEditorPageInitializer.Invoke(this);
        }

        internal override int TrackingId
        {
            get
            {
                return IntConstants.Get(92604);
            }
        }

        public override void Load(uint ptr)
        {
            player = PlayerAtAddress.Invoke(ptr);

            PopulateLists();
        }

        /// <summary>
        /// Save never writes to the player and always returns the same string.
        /// </summary>
        public override string Save()
        {
            ListViewHelpers.Notify(IntConstants.Get(92608), this);

            return TextFormatter.Normalize(StringTable.Get(137605));
        }
    }
}
