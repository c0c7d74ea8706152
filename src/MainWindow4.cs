/*
 * Builds one player's nested tab tree and adds it to the window's main tab strip. BuildPlayerTabs
 * casts the incoming item to a player. It then fills a top-level TabControl with tabs whose
 * Content is a System.Type and whose Tag is the player's id, adding some tabs only when a check on
 * the player or on the transfer list passes. Two nested TabControls, one of two tabs and one of
 * nine int-and-text tabs, are each wrapped in a tab of their own. The finished tree goes into an
 * IconTabItem appended to MainTabs, and any exception is reported and logged rather than passed to
 * the caller.
 */
namespace App2 {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using FMRTE_Core;
    using FMRTE_Core.Managers;
    using System.IO;
    using FMRTE_Framework;
    using FMRTE_Framework.GameObjects;
    using System.Windows.Threading;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    internal sealed partial class MainWindow4 : System.Windows.Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated, System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Adds exactly one tab to MainTabs, and only when every step succeeds. Nothing reaches
        /// MainTabs until the last step of the try block, so a failure anywhere leaves the main
        /// strip unchanged and drops the partly built controls.
        /// </summary>
        private void BuildPlayerTabs(object item) {
            
            try {
                // The filter is created first because it carries the player for the transfer
                // predicate used further down. IsPlayerTransfer reads filter.Player, so Player
                // must be set before that check runs.
                MainWindow4.PlayerTransferFilter filter = new MainWindow4.PlayerTransferFilter();
                filter.Player = PlayerCaster.CastToPlayer(item);
                // The id is read once and reused as the Tag of almost every tab. If the cast
                // yields null, this line throws and control goes straight to the catch block.
                uint playerId = filter.Player.Id;
                System.Windows.Controls.TabControl playerTabs;
                playerTabs = new System.Windows.Controls.TabControl();
                playerTabs.Style = tabStyle;
                // The strip placement is a stored integer cast to Dock, so the value must match a
                // Dock member for the strip to sit on a defined side.
                playerTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(74784);
                System.Windows.Controls.TabControl transferTabs;
                System.Windows.Controls.TabControl progressTabs;
                FMRTE_GUI.Pages.player_progress progressPage;
                System.Windows.Controls.TabItem tab;

                // Each tab holds a System.Type as Content rather than a built control, plus the
                // player id as Tag, so no page is created here. This first tab is always present
                // and always first.
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(62925));
                tab.Content = Type.GetTypeFromHandle(TypeHandleProviderFive.GetTypeHandle());
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);
                // The two tabs in this block share one check on the player, so they are added
                // together or not at all.
                if (PlayerValidCheck.Invoke(filter.Player)) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63016));
                    tab.Content = Type.GetTypeFromHandle(TypeHandleProviderFour.GetTypeHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63101));
                    tab.Content = Type.GetTypeFromHandle(CE3B316TypeHandle.GetTypeHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                }
                // This tab appears only when the object PlayerTeamReader returns for the player is
                // the same base object as NoBaseObject.Value. Its header is built from two
                // strings passed together to Normalize.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PlayerTeamReader.Invoke(filter.Player), NoBaseObject.Value)) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63146), StringTable.GetString(63217));
                    tab.Content = Type.GetTypeFromHandle(TertiaryTypeHandleProvider.GetTypeHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                }
                // Added only when the object PlayerTransferReader returns for the player reports
                // IsValid.
                if (PlayerTransferReader.Invoke(filter.Player).IsValid()) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63260));
                    tab.Content = Type.GetTypeFromHandle(ExtraTypeProvider.GetHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                }
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63347));
                tab.Content = Type.GetTypeFromHandle(ItemGroupHandles.GetItemGroupHandle());
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);
                // The tab is shown only if at least one entry in GameDatabase.Transfers satisfies
                // filter.IsPlayerTransfer for this player. An empty transfer list means no tab.
                if (GameDatabase.Transfers.Exists(new Predicate<TransferInfo>(filter.IsPlayerTransfer))) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63418));
                    tab.Content = Type.GetTypeFromHandle(SenaryTypeHandleProvider.GetTypeHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                }
                // Unlike its neighbours, this tab's Tag is the player's Contract object, not the
                // id, so code reading this Tag receives a different type.
                if (BaseObjectEqualityComparer.AreDifferentBaseObjects(PersonRetirementFinder.Invoke(filter.Player), NoBaseObject.Value)) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63517));
                    tab.Content = Type.GetTypeFromHandle(ReferencedListTypeHandle.GetReferencedListTypeHandle());
                    tab.Tag = filter.Player.Contract;
                    playerTabs.Items.Add(tab);
                }
                // These three tabs are unconditional and keep their place between the optional
                // ones. The visible order and count therefore depend on which earlier checks
                // passed: with all of them failing, the strip so far holds two tabs before these
                // three.
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63598));
                tab.Content = Type.GetTypeFromHandle(ItemInfoTypeProvider.GetHandle());
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63657));
                tab.Content = Type.GetTypeFromHandle(QuaternaryTypeHandleProvider.GetTypeHandle());
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63744));
                tab.Content = Type.GetTypeFromHandle(ResourceTypeAccess.GetTypeHandle());
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);
                // Added only when the value from PersonalityAddressReader for the player is strictly greater than
                // the stored constant; an equal value does not qualify.
                if (PersonalityAddressReader.Invoke(filter.Player) > IntConstants.Get(74788)) {
                    tab = new System.Windows.Controls.TabItem();
                    tab.Header = TextFormatter.Normalize(StringTable.GetString(63843));
                    tab.Content = Type.GetTypeFromHandle(SecondaryTypeHandleProvider.GetTypeHandle());
                    tab.Tag = playerId;
                    playerTabs.Items.Add(tab);
                }
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63920));
                tab.Content = Type.GetTypeFromHandle(LanguageSelectorWindowTypeHandle.GetTypeHandle());
                // filter.Player.Id gives the same value as playerId read at the start.
                tab.Tag = filter.Player.Id;
                playerTabs.Items.Add(tab);

                // A second TabControl groups two tabs that share the player id as Tag, then
                // becomes the Content of a single tab in the player strip. That wrapping tab gets
                // no Tag.
                transferTabs = new System.Windows.Controls.TabControl();
                transferTabs.Style = tabStyle;
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(63997));
                tab.Content = Type.GetTypeFromHandle(ScheduleSlotTypeHandleProvider.GetScheduleSlotTypeHandle());
                tab.Tag = playerId;
                transferTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64092));
                tab.Content = Type.GetTypeFromHandle(QuinaryTypeHandleProvider.GetTypeHandle());
                tab.Tag = playerId;
                transferTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64193));
                tab.Content = transferTabs;
                playerTabs.Items.Add(tab);

                // The progress group holds nine tabs whose Content is a KeyValuePair of a stored
                // int and one shared string. The tabs therefore differ only in header and key.
                progressTabs = new System.Windows.Controls.TabControl();
                progressTabs.Style = tabStyle;
                progressPage = PlayerProgressPageFactory.Create();
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64280));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74792), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64408));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74796), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64507));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74800), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64598));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74804), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64693));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74808), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64784));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74812), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64885));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74816), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(64954));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74820), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(65017));
                tab.Content = new System.Collections.Generic.KeyValuePair<int, string>(IntConstants.Get(74824), StringTable.GetString(64377));
                tab.Tag = playerId;
                progressTabs.Items.Add(tab);
                progressPage.Tag = playerId;
                progressTabs.Tag = progressPage;
                // The progress group is wrapped and added last, so it is always the final tab in
                // the player strip, after the transfer group.
                tab = new System.Windows.Controls.TabItem();
                tab.Header = TextFormatter.Normalize(StringTable.GetString(65094));
                tab.Content = progressTabs;
                tab.Tag = playerId;
                playerTabs.Items.Add(tab);

                // The outer tab's Tag carries the whole player object, while the inner tabs carry
                // only the id or the contract.
                IconTabItem playerTab;
                playerTab = new IconTabItem();
                playerTab.Header = FullNameReader.Invoke(filter.Player);
                playerTab.Content = playerTabs;
                TabIconSink.Invoke(playerTab, IconTabItem.IconPlayer);
                playerTab.Tag = filter.Player;
                // Adding to MainTabs is the only step that changes what the window shows, and it
                // runs after every inner tab is built.
                MainTabs.Items.Add(playerTab);
            }
            catch (Exception ex) {
                // The message joins a stored prefix with the exception's own text. Reporting runs
                // before logging, and both receive the same exception object.
                ReportException(ex, StringConcatenation.Concatenate(StringTable.GetString(65195), ex.Message), StringTable.GetString(4003));
                LogError(ex);
            }
        }
    }
}
