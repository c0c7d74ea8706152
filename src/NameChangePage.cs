/*
 * Backs an editor page that wraps one game player and exchanges it with a second player between
 * their clubs. The constructor reads a save-block flag and three colour brushes from IntConstants.
 * Load picks how to wrap the pointer, resets the change flag and refreshes the fields. Save runs
 * only when the change flag and block flag allow it: it looks up both clubs, gives each player the
 * other's club, patches each club's roster, then clears the change flag and resets the summary
 * box. Connect binds the XAML elements by connection id and attaches the input handlers.
 */
#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class NameChangePage : PageBase, global::System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Player loaded from the pointer in Load; Save moves it to swapPlayer's club.
        /// </summary>
        private FMRTE_Framework.GameObjects.Player player;
        
        /// <summary>
        /// Second side of the swap; Save passes it straight to the team lookup and assignment, so
        /// it must hold a player whenever Save gets past its flag checks.
        /// </summary>
        private FMRTE_Framework.GameObjects.Player swapPlayer;
        
        /// <summary>
        /// Pending-change flag; Load and a successful Save both reset it from IntConstants, and
        /// Save compares it as 0 or 1 against another constant.
        /// </summary>
        private bool hasChanges;
        
        /// <summary>
        /// Set once in the constructor; when it matches the constant checked in Save, Save returns
        /// an empty string without touching either club.
        /// </summary>
        private bool saveBlocked;
        
        /// <summary>
        /// Applied to summaryGroup's background after a successful swap; accentBrush and alertBrush
        /// are built alongside it the same way.
        /// </summary>
        private global::System.Windows.Media.SolidColorBrush normalBrush;
        
        private global::System.Windows.Media.SolidColorBrush accentBrush;
        
        private global::System.Windows.Media.SolidColorBrush alertBrush;
        
        internal global::System.Windows.Controls.GroupBox nameGroup;
        
        internal global::System.Windows.Controls.Label firstNameLabel;
        
        internal global::System.Windows.Controls.Label lastNameLabel;
        
        internal global::System.Windows.Controls.Label ageLabel;
        
        internal global::System.Windows.Controls.Label ratingLabel;
        
        internal global::System.Windows.Controls.TextBox firstNameBox;
        
        internal global::System.Windows.Controls.TextBox numberBox;
        
        internal global::System.Windows.Controls.Label statusLabel;
        
        internal global::System.Windows.Controls.Grid rootGrid;
        
        internal global::System.Windows.Controls.Button changeFirstNameButton;
        
        internal global::System.Windows.Controls.Label headerLabel;
        
        internal global::System.Windows.Controls.Label noteLabel;
        
        internal global::System.Windows.Controls.Label detailLabel;
        
        internal global::System.Windows.Controls.GroupBox summaryGroup;
        
        internal global::System.Windows.Controls.TextBox summaryBox;
        
        private bool isInitialized;
        
        public NameChangePage() {
            // Any nonzero constant makes saveBlocked true.
            this.saveBlocked = (global::App2.IntConstants.Get(84016) != 0);
            // Each channel is an int from IntConstants cast to byte, in the order alpha, red,
            // green, blue; in the default unchecked context the cast keeps only the low eight
            // bits, so 300 would become 44.
            this.normalBrush = new global::System.Windows.Media.SolidColorBrush(global::System.Windows.Media.Color.FromArgb(((byte)(global::App2.IntConstants.Get(84020))), ((byte)(global::App2.IntConstants.Get(84024))), ((byte)(global::App2.IntConstants.Get(84028))), ((byte)(global::App2.IntConstants.Get(84032)))));
            this.accentBrush = new global::System.Windows.Media.SolidColorBrush(global::System.Windows.Media.Color.FromArgb(((byte)(global::App2.IntConstants.Get(84036))), ((byte)(global::App2.IntConstants.Get(84040))), ((byte)(global::App2.IntConstants.Get(84044))), ((byte)(global::App2.IntConstants.Get(84048)))));
            this.alertBrush = new global::System.Windows.Media.SolidColorBrush(global::System.Windows.Media.Color.FromArgb(((byte)(global::App2.IntConstants.Get(84052))), ((byte)(global::App2.IntConstants.Get(84056))), ((byte)(global::App2.IntConstants.Get(84060))), ((byte)(global::App2.IntConstants.Get(84064)))));
            global::App2.NameChangePageInitializer.Initialize(this);
        }
        
        internal override int TrackId {
            get {
                // The id is read from IntConstants on every access rather than cached.
                return global::App2.IntConstants.Get(83908);
            }
        }
        
        public override void Load(uint ptr) {
            // Looks up the staff link whose Pointer equals ptr and compares it with
            // NoBaseObject.Value; the result decides which holder wraps the pointer, and
            // either branch leaves player set to a fresh object for ptr.
            if(global::App2.BaseObjectComparer.IsSameObject(global::App2.GameDatabase.PlayerStaffLinks.Find(staff => staff.Pointer == ptr), global::App2.NoBaseObject.Value)) {
                player = global::App2.PlayerAtAddress.Create(ptr);
            }
            else {
                player = global::App2.PlayerStaffAtAddress.Create(ptr);
            }
            // Loading resets the pending-change flag from a constant, so change state from a
            // previously loaded player does not carry over.
            hasChanges = (global::App2.IntConstants.Get(83912) != 0);
            // Any exception from RefreshFields is swallowed, so Load still returns with player and
            // hasChanges set even if the fields were not refreshed.
            try {
                this.RefreshFields();
            }
            catch(global::System.Exception ){
            }
        }
        
        public override string Save() {
            // The flag is turned into 0 or 1 and compared with a constant; on a mismatch Save
            // skips the swap and falls to the final empty-string return.
            if(((hasChanges ? 1 : 0) == global::App2.IntConstants.Get(83916))) {
                if(((saveBlocked ? 1 : 0) == global::App2.IntConstants.Get(83920))) {
                    return "";
                }
                // Both clubs are read before either Assign call, so the two lookups see the clubs
                // each player held before the swap.
                global::FMRTE_Framework.GameObjects.Team originalOwnerTeam = global::App2.PlayerTeamReader.GetTeam(player);
                global::FMRTE_Framework.GameObjects.Team newOwnerTeam = global::App2.PlayerTeamReader.GetTeam(swapPlayer);
                // Each player goes to the other's former club: with player at club A and
                // swapPlayer at club B, swapPlayer is assigned to A and player to B.
                global::App2.TeamAssigner.Assign(swapPlayer, originalOwnerTeam);
                global::App2.TeamAssigner.Assign(player, newOwnerTeam);
                // Each roster is patched only when its club passes AreDifferentBaseObjects against
                // NoBaseObject.Value; club A replaces player with swapPlayer and club B does
                // the reverse.
                if(global::App2.BaseObjectEqualityComparer.AreDifferentBaseObjects(originalOwnerTeam, global::App2.NoBaseObject.Value)) {
                    originalOwnerTeam.ReplacePlayer(player, swapPlayer);
                }
                if(global::App2.BaseObjectEqualityComparer.AreDifferentBaseObjects(newOwnerTeam, global::App2.NoBaseObject.Value)) {
                    newOwnerTeam.ReplacePlayer(swapPlayer, player);
                }
                // After the swap the pending-change flag is reset, the summary text and background
                // return to their defaults, and the normalized confirmation string is returned.
                hasChanges = (global::App2.IntConstants.Get(83924) != 0);
                summaryBox.Text = global::App2.StringTable.Get(108723);
                summaryGroup.Background = normalBrush;
                return global::App2.TextFormatter.Normalize(global::App2.StringTable.Get(108798));
            }
            return "";
        }
        
        /// <summary>
        /// Shows the loaded player's names, age and ability, and the club he plays for.
        /// </summary>
        private void RefreshFields() {
            firstNameLabel.Content = player.FirstName;
            lastNameLabel.Content = player.SecondName;
            ageLabel.Content = player.Age;
            ratingLabel.Content = player.CurrentAbility;
            statusLabel.Content = global::App2.NationAndClubNameReader.Invoke(global::App2.ClubOfTeamOrContract.Invoke(global::App2.PlayerTeamReader.GetTeam(player)));
        }
        
        /// <summary>
        /// Only digits may be typed into the number box, which takes the other player's Id.
        /// </summary>
        private void NumberTextBox_PreviewTextInput(object sender, global::System.Windows.Input.TextCompositionEventArgs e) {
            e.Handled = !uint.TryParse(e.Text, out uint digit);
        }
        
        /// <summary>
        /// Picks the player whose Id is in the number box as the other side of the swap and marks
        /// the page changed; an Id that names no player shows the summary in the alert colour.
        /// </summary>
        private void btnChangeFirstName_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            int id;
            global::FMRTE_Framework.GameObjects.Player found = int.TryParse(numberBox.Text, out id) ? global::App2.GameDatabase.Players.Find(p => p.ID == id) : null;
            if(found == null) {
                summaryGroup.Background = alertBrush;
                return;
            }
            swapPlayer = found;
            hasChanges = true;
            summaryBox.Text = global::App2.FullNameReader.Invoke(swapPlayer);
            summaryGroup.Background = accentBrush;
        }
        
        private void FirstName_MouseEnter(object sender, global::System.Windows.Input.MouseEventArgs e) {
        }
        
        private void FirstName_MouseLeave(object sender, global::System.Windows.Input.MouseEventArgs e) {
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if(this.isInitialized) {
                return;
            }
            this.isInitialized = true;
            global::System.Uri resourceLocater = new global::System.Uri(global::App2.StringTable.Get(111636), global::System.UriKind.Relative);
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal global::System.Delegate CreateHandler(global::System.Type delegateType, string handler) {
            // Binds the named instance method of this page to the requested delegate type.
            return global::System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            // Maps each XAML connection id to its field; ids 7 and 10 also attach the number box's
            // input filter and the button's hover and click handlers.
            int id = connectionId;
            switch (id) {
            case 1:
                this.nameGroup = ((global::System.Windows.Controls.GroupBox)(target));
                return;
            case 2:
                this.firstNameLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 3:
                this.lastNameLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 4:
                this.ageLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 5:
                this.ratingLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 6:
                this.firstNameBox = ((global::System.Windows.Controls.TextBox)(target));
                return;
            case 7:
                this.numberBox = ((global::System.Windows.Controls.TextBox)(target));
                this.numberBox.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.NumberTextBox_PreviewTextInput);
                return;
            case 8:
                this.statusLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 9:
                this.rootGrid = ((global::System.Windows.Controls.Grid)(target));
                return;
            case 10:
                this.changeFirstNameButton = ((global::System.Windows.Controls.Button)(target));
                this.changeFirstNameButton.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
                this.changeFirstNameButton.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
                this.changeFirstNameButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeFirstName_Click);
                return;
            case 11:
                this.headerLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 12:
                this.noteLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 13:
                this.detailLabel = ((global::System.Windows.Controls.Label)(target));
                return;
            case 14:
                this.summaryGroup = ((global::System.Windows.Controls.GroupBox)(target));
                return;
            case 15:
                this.summaryBox = ((global::System.Windows.Controls.TextBox)(target));
                return;
            }
            // Reached only for ids outside 1 to 15, since every case returns.
            this.isInitialized = true;
        }
    }
}
