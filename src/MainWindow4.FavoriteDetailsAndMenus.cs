/*
 * Fills the favourite detail panel of the main window, with one method for each kind of favourite,
 * and builds the menus that act on favourites and staff. Each Show…Details method casts a
 * TabItem's Tag to its game type. It writes the status text, gives SelectButton and ManageButton a
 * caption plus a linked object in Tag, and resets and reloads the photo where there is one. The
 * menu handlers read the clicked MenuItem's Tag back as an id or command string, so each Tag must
 * hold the type its handler casts to. BuildContextMenu recreates staffContextMenu and the two
 * swap-job fields on every call, so references to the old items are lost.
 */
#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class MainWindow4 : System.Windows.Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated {
        
        /// <summary>
        /// Expects tab.Tag to hold an Agent. The empty catch means any failure, such as a bad cast
        /// or a wrong array index, leaves the remaining controls as the previous favourite set
        /// them, with nothing logged.
        /// </summary>
        private void ShowAgentDetails(System.Windows.Controls.TabItem tab) {
            try {
                FMRTE_Framework.GameObjects.Agent agent = AgentCast.Cast(tab.Tag);
                System.Windows.Controls.Label label = this.StatusLabel;
                // The array length and the six slot indices all come from IntConstants. They must
                // agree, or an assignment throws IndexOutOfRangeException and the rest of the
                // update is skipped.
                object[] parts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(77760));
                parts[IntConstants.Get(77764)] = AgentFullNameReader.Fetch(agent);
                parts[IntConstants.Get(77768)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(20084);
                parts[IntConstants.Get(77772)] = (object)AgentAgeReader.Fetch(agent);
                parts[IntConstants.Get(77776)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(16705);
                parts[IntConstants.Get(77780)] = TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(81867));
                parts[IntConstants.Get(77784)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(19486);
                // string.Concat(object[]) calls ToString on each slot and treats null slots as
                // empty, so an unfilled slot adds nothing to the text rather than failing.
                label.Content = ((object)(string.Concat(parts)));
                // The object returned by AgentNationReader for the agent is used
                // four times: for ShowNation, for SelectButton's caption
                // and Tag, and for the photo.
                this.ShowNation(AgentNationReader.Fetch(agent));
                this.SelectButton.Content = ((object)(NationAndClubNameReader.Fetch(AgentNationReader.Fetch(agent))));
                this.SelectButton.Tag = ((object)(AgentNationReader.Fetch(agent)));
                // The photo is reset to ImageCache.Image before LoadPhoto runs, so the previous
                // favourite's picture is not left showing while the new one is requested.
                this.PhotoImage.Source = ImageCache.Image;
                this.LoadPhoto(RecordIdAndUriEscaper.Fetch(AgentNationReader.Fetch(agent)));
                this.PhotoImage.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77788)));
                this.ManageButton.Content = ((object)(TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(82092))));
                // An agent has no ManageButton target. ObjectHolder.Value is the same Tag that the
                // gamer and nation fallbacks assign.
                this.ManageButton.Tag = ObjectHolder.Value;
                this.DetailsGrid.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77792)));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Builds the same six-part status line as the agent view, then picks ManageButton's target
        /// in priority order. First the StaffContractCheck case, then StaffOtherTeamReader, then StaffTeamReader,
        /// and finally a fixed caption with ObjectHolder.Value.
        /// </summary>
        private void ShowGamerDetails(System.Windows.Controls.TabItem tab) {
            try {
                FMRTE_Framework.GameObjects.Gamer gamer = GamerCast.Cast(tab.Tag);
                System.Windows.Controls.Label label = this.StatusLabel;
                object[] parts = ObjectArrayFactory.CreateObjectArray(IntConstants.Get(77796));
                parts[IntConstants.Get(77800)] = FullNameReader.Fetch(gamer);
                parts[IntConstants.Get(77804)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(20084);
                parts[IntConstants.Get(77808)] = (object)AgeAndCurrentAbilityReader.Fetch(gamer);
                parts[IntConstants.Get(77812)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(16705);
                parts[IntConstants.Get(77816)] = TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(81867));
                parts[IntConstants.Get(77820)] = StringTable.cb063e64f6b522abe1318a66a59ec7f3b(19486);
                label.Content = ((object)(string.Concat(parts)));
                // In this branch the caption, the Tag and the ShowClub
                // call all use the same ClubOfTeamOrContract result, and
                // ShowNation is not called.
                if (StaffContractCheck.Fetch(gamer)) {
                    this.ManageButton.Content = ((object)(ClubShortNameReader.Fetch(ClubOfTeamOrContract.Fetch(ContractOfStaffOrPlayer.Fetch(gamer)))));
                    this.ManageButton.Tag = ((object)(ClubOfTeamOrContract.Fetch(ContractOfStaffOrPlayer.Fetch(gamer))));
                    this.ShowClub(ClubOfTeamOrContract.Fetch(ContractOfStaffOrPlayer.Fetch(gamer)));
                }
                else {
                    // Only the else path passes PersonNationReader's result to
                    // ShowNation, before the ManageButton checks below.
                    this.ShowNation(PersonNationReader.Fetch(gamer));
                    // StaffOtherTeamReader is tested before StaffTeamReader, so when both differ from
                    // NoBaseObject.Value, only the first branch's caption
                    // and Tag are used.
                    if (BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffOtherTeamReader.Fetch(gamer), NoBaseObject.Value)) {
                        this.ManageButton.Content = ((object)(ThreeObjectConcatenator.ConcatThree(StaffOtherTeamReader.Fetch(gamer), StringTable.cb063e64f6b522abe1318a66a59ec7f3b(16705), StaffRoleTextReader.Fetch(gamer))));
                        // The Tag is loaded through NationLoader here but through
                        // ClubAtAddress in the StaffTeamReader branch. The object a later click
                        // finds in Tag depends on which branch ran.
                        this.ManageButton.Tag = ((object)(NationLoader.FromAddress(TeamClubAddressReader.Fetch(StaffOtherTeamReader.Fetch(gamer)))));
                    }
                    else if (BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffTeamReader.Fetch(gamer), NoBaseObject.Value)) {
                        this.ManageButton.Content = ((object)(StringJoiner.JoinThreeStrings(ClubShortNameReader.Fetch(TeamClubReader.Fetch(StaffTeamReader.Fetch(gamer))), StringTable.cb063e64f6b522abe1318a66a59ec7f3b(16705), StaffJobTextReader.Fetch(gamer))));
                        this.ManageButton.Tag = ((object)(ClubAtAddress.FromAddress(TeamClubAddressReader.Fetch(StaffTeamReader.Fetch(gamer)))));
                    }
                    else {
                        this.ManageButton.Content = ((object)(TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(82011))));
                        this.ManageButton.Tag = ObjectHolder.Value;
                    }
                }
                // SelectButton is set after the branching and always uses
                // PersonNationReader(gamer), whichever ManageButton branch was taken.
                this.SelectButton.Content = ((object)(NationAndClubNameReader.Fetch(PersonNationReader.Fetch(gamer))));
                this.SelectButton.Tag = ((object)(PersonNationReader.Fetch(gamer)));
                this.PhotoImage.Source = ImageCache.Image;
                this.LoadPhoto(RecordIdAndUriEscaper.Fetch(PersonNationReader.Fetch(gamer)));
                this.PhotoImage.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77824)));
                this.DetailsGrid.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77828)));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Applies a league's colours to the panel rather than filling in text. Unlike the agent
        /// and gamer views, failures here are passed to LogError.
        /// </summary>
        private void ShowLeagueDetails(System.Windows.Controls.TabItem tab) {
            try {
                FMRTE_Framework.GameObjects.League league = LeagueCaster.CastToLeague(tab.Tag);
                // isPlayerMode is updated from the flag reader on every league selection, before
                // any control changes. A later failure therefore leaves the flag already set.
                this.isPlayerMode = FlagSetReader.ReadFlagSetValue(PackedCode.Lower);
                this.DetailsGrid.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77844)));
                this.extraPanel.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77848)));
                this.statusPanel.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77852)));
                System.Windows.Media.SolidColorBrush backgroundBrush = new System.Windows.Media.SolidColorBrush(LeagueBackgroundColorReader.Fetch(league));
                // Freezing makes each brush read-only. This lets WPF skip change tracking, and the
                // single foreground brush can be shared by the four controls below.
                backgroundBrush.Freeze();
                this.backgroundCanvas.Background = ((System.Windows.Media.Brush)(backgroundBrush));
                System.Windows.Media.SolidColorBrush foregroundBrush = new System.Windows.Media.SolidColorBrush(LeagueForegroundColorReader.Fetch(league));
                foregroundBrush.Freeze();
                this.ManageButton.Foreground = ((System.Windows.Media.Brush)(foregroundBrush));
                this.StatusLabel.Foreground = ((System.Windows.Media.Brush)(foregroundBrush));
                this.footerLabel.Foreground = ((System.Windows.Media.Brush)(foregroundBrush));
                this.SelectButton.Foreground = ((System.Windows.Media.Brush)(foregroundBrush));
            }
            catch (System.Exception ex) {
                LogError(ex);
            }
        }
        
        /// <summary>
        /// Shows a nation: its name in StatusLabel, its photo, a SelectButton caption with
        /// ObjectHolder.Value as Tag, and a ManageButton picked by testing one indexed entry of
        /// TeamsOfClubOrNation(nation).
        /// </summary>
        private void ShowNationDetails(System.Windows.Controls.TabItem tab) {
            try {
                // If tab.Tag does not hold a usable Nation, the first member access below throws.
                // The catch logs it, and the panel keeps whatever was already shown.
                FMRTE_Framework.GameObjects.Nation nation = NationTryCaster.TryCast(tab.Tag);
                this.StatusLabel.Content = ((object)(NationAndClubNameReader.Fetch(nation)));
                ClubAtAddress.FromAddress(nation.RecordAddress);
                this.ShowNation(nation);
                this.statusPanel.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77884)));
                this.SelectButton.Content = ((object)(ContinentNameReader.Fetch(NationContinentReader.Fetch(nation))));
                this.SelectButton.Tag = ObjectHolder.Value;
                this.PhotoImage.Source = ImageCache.Image;
                this.LoadPhoto(RecordIdAndUriEscaper.Fetch(nation));
                this.PhotoImage.Visibility = ((System.Windows.Visibility)(IntConstants.Get(77888)));
                // The tested text, the shown text and the Tag each come from a separate lookup
                // with its own IntConstants index. All three follow whichever entries those
                // indices resolve to.
                if (StringInequalityComparer.IsNotSameString(LeagueAndClubNameReader.Fetch(NationTeamClubReader.Fetch(TeamsOfClubOrNation.Fetch(nation)[IntConstants.Get(77892)])), "")) {
                    this.ManageButton.Content = ((object)(LeagueAndClubNameReader.Fetch(NationTeamClubReader.Fetch(TeamsOfClubOrNation.Fetch(nation)[IntConstants.Get(77896)]))));
                    this.ManageButton.Tag = ((object)(NationTeamClubReader.Fetch(TeamsOfClubOrNation.Fetch(nation)[IntConstants.Get(77900)])));
                }
                else {
                    // When the test fails, ManageButton gets a fixed caption and the shared
                    // ObjectHolder.Value Tag, as in the agent case.
                    this.ManageButton.Content = ((object)(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(82283)));
                    this.ManageButton.Tag = ObjectHolder.Value;
                }
            }
            catch (System.Exception ex) {
                LogError(ex);
            }
        }
        
        /// <summary>
        /// The MenuItem's Tag must hold a boxed uint. Unboxing any other type, even an int, throws
        /// InvalidCastException, and there is no catch here. The gamer is loaded by id through
        /// GamerAtAddress and then opened via OpenInTab.
        /// </summary>
        private void FavoriteMenuShowGamerProfile(object sender, System.Windows.RoutedEventArgs e) {
            uint id = ((uint)(MenuItemCaster.ToMenuItem(e.Source).Tag));
            this.OpenInTab(GamerAtAddress.FromAddress(id), IntConstants.Get(78008) != 0, "");
        }
        
        /// <summary>
        /// Same pattern as the gamer handler, but the id is loaded through NationLoader. The bool
        /// passed on comes from its own IntConstants entry.
        /// </summary>
        private void FavoriteMenuShowNation(object sender, System.Windows.RoutedEventArgs e) {
            uint id = ((uint)(MenuItemCaster.ToMenuItem(e.Source).Tag));
            this.OpenInTab(NationLoader.FromAddress(id), IntConstants.Get(78012) != 0, "");
        }
        
        /// <summary>
        /// Same pattern again, with the id loaded through ClubAtAddress.
        /// </summary>
        private void FavoriteMenuShowClub(object sender, System.Windows.RoutedEventArgs e) {
            uint id = ((uint)(MenuItemCaster.ToMenuItem(e.Source).Tag));
            this.OpenInTab(ClubAtAddress.FromAddress(id), IntConstants.Get(78016) != 0, "");
        }
        
        /// <summary>
        /// Passes the MenuItem's Tag, converted by StringCaster, to ActionManager's
        /// RunCommand as the command to run. No other context from the
        /// window is passed.
        /// </summary>
        private void MenuPlayerRunCommand(object sender, System.Windows.RoutedEventArgs e) {
            string command = StringCaster.ToString(MenuItemCaster.ToMenuItem(e.Source).Tag);
            FMRTE_Framework.ActionsCenter.ActionManager.RunCommand(command);
        }
        
        // Other names for the detail panel's club and nation halves, for OpenEntity
        // and for the command handler.
        private void ShowNation(FMRTE_Framework.GameObjects.Nation nation) => this.ShowNationInfo(nation);
        private void ShowClub(FMRTE_Framework.GameObjects.Club club) => this.ShowClubInfo(club);
        private void OpenInTab(object entity, bool compact, string section) => this.OpenEntity(entity, compact, section);
        private void MenuPlayerApplyCommand(object sender, System.Windows.RoutedEventArgs e) => this.MenuPlayerRunCommand(sender, e);
        
        /// <summary>
        /// The record the open tab holds (a player's, staff member's or club's outer tab holds the
        /// record itself), which the menu commands and the shortcuts act on.
        /// </summary>
        private System.Collections.Generic.IEnumerable<FMRTE_Framework.GameObjects.BaseObject> OpenTabRecords() {
            if ((this.MainTabs.SelectedItem as System.Windows.Controls.TabItem)?.Tag is FMRTE_Framework.GameObjects.BaseObject record) {
                yield return record;
            }
        }
        
        /// <summary>
        /// Menu order is: copy name, separator, the two swap-job items, then a separator and the
        /// commands submenu only if any actions are returned. Any failure, for example FindResource
        /// not finding the style key, is logged and leaves the menu only partly built.
        /// </summary>
        private void BuildContextMenu() {
            try {
                this.staffContextMenu = new System.Windows.Controls.ContextMenu();
                this.staffContextMenu.Style = StyleCast.Cast(this.FindResource(((object)(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(58857)))));
                System.Windows.Controls.MenuItem copyNameItem = new System.Windows.Controls.MenuItem();
                copyNameItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(this.MenuCopyNameStaff_Click));
                copyNameItem.Header = ((object)(TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(58890))));
                this.staffContextMenu.Items.Add(((object)(copyNameItem)));
                this.staffContextMenu.Items.Add(((object)(new System.Windows.Controls.Separator())));
                // Both swap-job items are kept in fields and get no Header here.
                this.swapNationalJobMenuItem = new System.Windows.Controls.MenuItem();
                this.swapNationalJobMenuItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(this.MenuSwapNationalJob_Click));
                this.staffContextMenu.Items.Add(((object)(this.swapNationalJobMenuItem)));
                this.swapClubJobMenuItem = new System.Windows.Controls.MenuItem();
                this.swapClubJobMenuItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(this.MenuSwapClubJob_Click));
                this.staffContextMenu.Items.Add(((object)(this.swapClubJobMenuItem)));
                // Returns action command names grouped by group name for the destination type
                // chosen by the IntConstants value.
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> actions = FMRTE_Framework.ActionsCenter.ActionManager.GetCommandGroups(((FMRTE_Framework.ActionsCenter.DestinationType)(IntConstants.Get(78020))));
                // The commands submenu is built only when the group count is greater than the
                // IntConstants threshold. Otherwise neither it nor its separator is added.
                if (actions.Count > IntConstants.Get(78024)) {
                    System.Windows.Controls.MenuItem commandsMenu = new System.Windows.Controls.MenuItem();
                    commandsMenu.Header = ((object)(TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(59514))));
                    using (System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>.KeyCollection.Enumerator keys = actions.Keys.GetEnumerator()) {
                        while (keys.MoveNext()) {
                            string group = keys.Current;
                            System.Collections.Generic.List<string> commands = NullStringList.Value;
                            // The keys come from this same dictionary, so this lookup finds every
                            // key, and each group gets its own submenu item.
                            if (actions.TryGetValue(group, out commands)) {
                                System.Windows.Controls.MenuItem groupItem = new System.Windows.Controls.MenuItem();
                                // Groups appear in Dictionary enumeration order, which the
                                // Dictionary contract does not promise to keep as insertion order.
                                groupItem.Header = ((object)(group));
                                using (System.Collections.Generic.List<string>.Enumerator commandEnumerator = commands.GetEnumerator()) {
                                    while (commandEnumerator.MoveNext()) {
                                        string command = commandEnumerator.Current;
                                        System.Windows.Controls.MenuItem commandItem = new System.Windows.Controls.MenuItem();
                                        // The caption is a normalised prefix followed by the
                                        // command, while Tag keeps the bare command text.
                                        // MenuPlayerApplyCommand therefore receives the command
                                        // without the prefix.
                                        commandItem.Header = ((object)(StringConcatenation.Concatenate(TextFormatter.Normalize(StringTable.cb063e64f6b522abe1318a66a59ec7f3b(59617)), command)));
                                        commandItem.Tag = ((object)(command));
                                        commandItem.AddHandler(System.Windows.Controls.MenuItem.ClickEvent, new System.Windows.RoutedEventHandler(this.MenuPlayerApplyCommand));
                                        groupItem.Items.Add(((object)(commandItem)));
                                    }
                                }
                                // A group whose command list is empty is still added, as an item
                                // with no children.
                                commandsMenu.Items.Add(((object)(groupItem)));
                            }
                        }
                    }
                    // The separator and the commands submenu are added only after every group has
                    // been filled in, so they always sit at the end of the menu.
                    this.staffContextMenu.Items.Add(((object)(new System.Windows.Controls.Separator())));
                    this.staffContextMenu.Items.Add(((object)(commandsMenu)));
                }
            }
            catch (System.Exception ex) {
                LogError(ex);
            }
        }

        /// <summary>
        /// Copies the full name of the staff member the selected main tab shows.
        /// </summary>
        private void MenuCopyNameStaff_Click(object sender, System.Windows.RoutedEventArgs e) {
            FMRTE_Framework.GameObjects.Staff staff = (this.MainTabs.SelectedItem as System.Windows.Controls.TabItem)?.Tag as FMRTE_Framework.GameObjects.Staff;
            if (staff != null) {
                ListViewHelpers.CopyToClipboard(staff.Fullname);
            }
        }
    }
}
