/*
 * Loads a player by pointer, fills the name group's labels and sets its enabled state. Later, save
 * hands player and otherPlayer to a PlayerPair and, when Apply reports a change, registers a
 * message built from both names and creates a backup. load must run before save, because save
 * reads the player and the isChanged flag that load sets.
 */
using System;

namespace App2 {
    internal sealed partial class PlayerNameEditor : PageBase {
        private FMRTE_Framework.GameObjects.Player player;
        private FMRTE_Framework.GameObjects.Player otherPlayer;
        private bool isChanged;
        public PlayerNameEditor() {
            PlayerNameEditorInitializer.Invoke(this);
        }
        internal override int TrackingId {
            get {
                return IntConstants.Get(102267);
            }
        }
        public override void load(uint ptr) {
            // The staff link whose PlayerPointer matches ptr decides which of the two holders
            // builds the player object.
            FMRTE_Framework.GameObjects.PlayerStaff staff = GameDatabase.PlayerStaffLinks.Find(link => link.PlayerPointer == ptr);
            if (BaseObjectComparer.IsSameObject(staff, NoBaseObject.Value)) {
                player = PlayerAtAddress.Invoke(ptr);
            } else {
                player = PlayerStaffAtAddress.Invoke(ptr);
            }
            isChanged = IntConstants.Get(102271) != 0;
            try {
                // When PlayerValidCheck rejects the player, only the group's enabled state is set and
                // the labels keep whatever content they had before.
                if (!PlayerValidCheck.Invoke(player)) {
                    NameGroup.IsEnabled = IntConstants.Get(102279) != 0;
                    return;
                }
                NameGroup.Header = TextFormatter.Normalize(StringTable.Get(63101));
                NameGroup.IsEnabled = IntConstants.Get(102275) != 0;
                NameValueLabel.Content = FullNameReader.Invoke(player);
                ValueLabel.Content = NationAndClubNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(player)));
                HintLabel.Content = TextFormatter.Normalize(StringTable.Get(109029));
                // Clears any message left over from an earlier load of this page.
                MessageLabel.Content = "";
            } catch (Exception) {
            }
        }
        public override string save() {
            // The change is applied only when the flag equals the table constant; otherwise the
            // game data is untouched and the other status string is returned.
            if ((isChanged ? 1 : 0) == IntConstants.Get(102283)) {
                PlayerPair pair = new PlayerPair(player, otherPlayer);
                isChanged = pair.Apply();
                if (isChanged) {
                    FMRTE_Framework.BackupManager.BackupManager backup = FMRTE_Framework.BackupManager.BackupManager.GetInstance();
                    // The change is registered before CreateBackup runs, so the backup is made
                    // after the message naming both players is recorded.
                    backup.RegisterChange(string.Format(StringTable.Get(115560), (object)FullNameReader.Invoke(player), (object)FullNameReader.Invoke(otherPlayer)));
                    backup.CreateBackup(GameEnvironment.ConfigPath, GameEnvironment.Level);
                }
                return TextFormatter.Normalize(StringTable.Get(159610));
            } else return TextFormatter.Normalize(StringTable.Get(159679));
        }
        /// <summary>
        /// Only digits may be typed into the number box, which takes the other player's Id.
        /// </summary>
        private void NumberTextBox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e) {
            e.Handled = !uint.TryParse(e.Text, out uint digit);
        }
        /// <summary>
        /// Picks the player whose Id is in the number box as the other side of the swap, and marks
        /// the page changed; save then exchanges the two players' clubs.
        /// </summary>
        private void btnChangeFirstName_Click(object sender, System.Windows.RoutedEventArgs e) {
            int id;
            FMRTE_Framework.GameObjects.Player found = int.TryParse(NumberTextBox.Text, out id) ? GameDatabase.Players.Find(p => p.ID == id) : null;
            if (found == null) {
                MessageLabel.Content = "";
                return;
            }
            otherPlayer = found;
            isChanged = true;
            MessageLabel.Content = FullNameReader.Invoke(otherPlayer);
        }
        private void FirstName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
        }
        private void FirstName_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
        }
    }
}
