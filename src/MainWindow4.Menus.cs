/*
 * Builds the favourites menu from the favourites manager's saved game, splitting entries into
 * player, staff, club and nation submenus and setting their visibility after every rebuild.
 * RebuildFavoritesMenus creates the manager and subscribes this window the first time it runs.
 * Later changes on disk then come back through CustomFavoritesUpdated, which rebuilds the menus
 * and reloads the file. RegisterActions loads an actions file and adds a default menu group for
 * each of four keys, depending on whether that key is present. Smaller handlers save hot keys,
 * load backups, drag the window on a left press and clear the search box.
 */
namespace App2
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using FMRTE_Core.Managers;
    using FMRTE_Framework.ActionsCenter;
    using FMRTE_Framework.BackupManager;

    internal sealed partial class MainWindow4 : Window, IEntityDetailView, IFavoriteItemUpdated, IComponentConnector
    {
        #region my code
        /// <summary>
        /// Runs in two passes: first every submenu gets a base visibility, then any submenu holding
        /// more items than a threshold gets a second value. For example, a player menu with three
        /// favourites whose count beats its threshold ends with the second value, while an empty
        /// one keeps the first.
        /// </summary>
        private void UpdateMenuVisibility()
        {
            // Any failure is logged rather than thrown, so a visibility problem never stops the
            // rebuild that calls this from finishing.
            try
            {
                //they start off hidden until their content is set
                playerFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75816);
                // Each constant is cast through byte because Visibility is a byte-backed enum in
                // WPF.
                staffFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75820);
                clubFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75824);
                nationFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75828);

                //once a menu has some items, its visibility changes
                if (playerFavoritesMenu != null && playerFavoritesMenu.Items.Count > IntConstants.Get(75832))
                {
                    playerFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75840);
                }
                if (staffFavoritesMenu != null && staffFavoritesMenu.Items.Count > IntConstants.Get(75844))
                {
                    staffFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75852);
                }
                if (clubFavoritesMenu != null && clubFavoritesMenu.Items.Count > IntConstants.Get(75856))
                {
                    clubFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75864);
                }
                if (nationFavoritesMenu != null && nationFavoritesMenu.Items.Count > IntConstants.Get(75868))
                {
                    nationFavoritesMenu.Visibility = (System.Windows.Visibility)(byte)IntConstants.Get(75876);
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.ReportLogger.Error(exception);
            }
        }

        /// <summary>
        /// Recreates all four submenus from the current saved game, keeping the menu objects and
        /// replacing only their children.
        /// </summary>
        private void RebuildFavoritesMenus()
        {
            try
            {
                // The manager and its subscription are set up only while the field is null, so
                // repeated rebuilds never register this window twice for change alerts.
                if (favoritesManager == null)
                {
                    favoritesManager = FavoritesManager.CreateInstance();
                    //when the custom favorites are updated on disk, this window gets notified
                    favoritesManager.AddSubscriberToChangeFavoritesAlert(this);
                }
                FavoritesSaveGame saveGame = favoritesManager.GetSaveGame();
                // On the first call each submenu is created and appended to favoritesMenu in the
                // order player, staff, club, nation. Later calls only clear the children, so no
                // duplicate submenus or stale entries build up.
                if (playerFavoritesMenu == null)
                {
                    playerFavoritesMenu = new MenuItem();
                    favoritesMenu.Items.Add(playerFavoritesMenu);
                }
                else
                {
                    playerFavoritesMenu.Items.Clear();
                }
                if (staffFavoritesMenu == null)
                {
                    staffFavoritesMenu = new MenuItem();
                    favoritesMenu.Items.Add(staffFavoritesMenu);
                }
                else
                {
                    staffFavoritesMenu.Items.Clear();
                }
                if (clubFavoritesMenu == null)
                {
                    clubFavoritesMenu = new MenuItem();
                    favoritesMenu.Items.Add(clubFavoritesMenu);
                }
                else
                {
                    clubFavoritesMenu.Items.Clear();
                }
                if (nationFavoritesMenu == null)
                {
                    nationFavoritesMenu = new MenuItem();
                    favoritesMenu.Items.Add(nationFavoritesMenu);
                }
                else
                {
                    nationFavoritesMenu.Items.Clear();
                }
                playerFavoritesMenu.Header = StringTable.Get(72516);
                // Favourites whose type is none of the four handled here never appear in any
                // submenu.
                List<FavoriteItem> list = saveGame.favorites.FindAll(fav => fav.type == FavoriteType.PLAYER);
                foreach (FavoriteItem item in list)
                {
                    // The favourite's Id is stored in Tag, which the click handler reads back to
                    // find the record. The description serves only as the visible label.
                    MenuItem item2 = new MenuItem {
                        Header = item.description,
                        Tag = item.ID
                    };
                    item2.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(CustomFavoriteClicked_Player));
                    playerFavoritesMenu.Items.Add(item2);
                }
                staffFavoritesMenu.Header = StringTable.Get(4894);
                List<FavoriteItem> list2 = saveGame.favorites.FindAll(fav => fav.type == FavoriteType.STAFF);
                foreach (FavoriteItem item3 in list2)
                {
                    MenuItem item4 = new MenuItem {
                        Header = item3.description,
                        Tag = item3.ID
                    };
                    item4.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(CustomFavoriteClicked_Staff));
                    staffFavoritesMenu.Items.Add(item4);
                }
                clubFavoritesMenu.Header = StringTable.Get(29931);
                List<FavoriteItem> list3 = saveGame.favorites.FindAll(fav => fav.type == FavoriteType.CLUB);
                foreach (FavoriteItem item5 in list3)
                {
                    MenuItem item6 = new MenuItem {
                        Header = item5.description,
                        Tag = item5.ID
                    };
                    item6.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(CustomFavoriteClicked_Club));
                    clubFavoritesMenu.Items.Add(item6);
                }
                nationFavoritesMenu.Header = StringTable.Get(29942);
                List<FavoriteItem> list4 = saveGame.favorites.FindAll(fav => fav.type == FavoriteType.NATION);
                foreach (FavoriteItem item7 in list4)
                {
                    MenuItem item8 = new MenuItem {
                        Header = item7.description,
                        Tag = item7.ID
                    };
                    item8.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(CustomFavoriteClicked_Nation));
                    nationFavoritesMenu.Items.Add(item8);
                }
            }
            catch (Exception exception)
            {
                LoggingConfigurator.ReportLogger.Error(exception);
            }
            finally
            {
                // Runs even when building fails part way, so visibility matches whatever items
                // were actually added.
                UpdateMenuVisibility();
            }
        }

        /// <summary>
        /// Called through IFavoriteItemUpdated by the manager that RebuildFavoritesMenus
        /// subscribed. favoritesManager is therefore already set when this runs, because the
        /// subscription is made only right after the manager is created.
        /// </summary>
        public void CustomFavoritesUpdated()
        {
            //loads the updated custom favorites into memory
            favoritesManager.LoadFavoritesFromFileOnMemory();
            RebuildFavoritesMenus();
        }

        /// <summary>
        /// Loads actions from a file under the application's base directory, then adds up to four
        /// default menu groups.
        /// </summary>
        private void RegisterActions()
        {
            try
            {
                // Loading happens before the key checks, so ContainsKey tests against the actions
                // just read from disk.
                ActionManager.LoadActions(AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(72749));
                // The presence test is turned into 0 or 1 and compared with a constant, so this
                // group is built for only one of the two outcomes. The same pattern guards the
                // three groups below.
                if ((ActionManager.ContainsKey(StringTable.Get(3503)) ? 1 : 0) == IntConstants.Get(75916))
                {
                    ActionList actionsList = new ActionList();
                    // Each entry pairs a destination type taken from constants with three strings
                    // from the string table.
                    actionsList.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75920), StringTable.Get(10832), StringTable.Get(72766), StringTable.Get(23589)));
                    actionsList.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75924), StringTable.Get(10803), StringTable.Get(72766), StringTable.Get(23589)));
                    actionsList.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75928), StringTable.Get(10851), StringTable.Get(23589), StringTable.Get(23589)));
                    actionsList.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75932), StringTable.Get(10767), StringTable.Get(55506), StringTable.Get(23589)));
                    // The group is named by the key it was checked against and gets a flag made
                    // from a constant compared with zero. It is then added to a menu named by
                    // another string.
                    bool flag = ActionManager.AddActionsToMenu(StringTable.Get(72777), ActionManager.buildMenuGroup(StringTable.Get(3503), StringTable.Get(18540), IntConstants.Get(75936) != 0, actionsList));
                }
                if ((ActionManager.ContainsKey(StringTable.Get(3522)) ? 1 : 0) == IntConstants.Get(75940))
                {
                    ActionList list2 = new ActionList();
                    list2.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75944), StringTable.Get(10870), StringTable.Get(43113), StringTable.Get(23589)));
                    list2.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75948), StringTable.Get(10851), StringTable.Get(23589), StringTable.Get(23589)));
                    list2.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75952), StringTable.Get(72820), StringTable.Get(23589), StringTable.Get(23589)));
                    list2.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75956), StringTable.Get(72891), StringTable.Get(72928), StringTable.Get(23589)));
                    bool flag2 = ActionManager.AddActionsToMenu(StringTable.Get(72935), ActionManager.buildMenuGroup(StringTable.Get(3522), StringTable.Get(18540), IntConstants.Get(75960) != 0, list2));
                }
                if ((ActionManager.ContainsKey(StringTable.Get(3580)) ? 1 : 0) == IntConstants.Get(75964))
                {
                    ActionList list3 = new ActionList();
                    list3.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75968), StringTable.Get(10870), StringTable.Get(15227), StringTable.Get(23589)));
                    list3.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75972), StringTable.Get(10851), StringTable.Get(72984), StringTable.Get(23589)));
                    list3.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75976), StringTable.Get(10803), StringTable.Get(72993), StringTable.Get(23589)));
                    list3.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75980), StringTable.Get(10832), StringTable.Get(72993), StringTable.Get(23589)));
                    bool flag3 = ActionManager.AddActionsToMenu(StringTable.Get(73002), ActionManager.buildMenuGroup(StringTable.Get(3580), StringTable.Get(18540), IntConstants.Get(75984) != 0, list3));
                }
                if ((ActionManager.ContainsKey(StringTable.Get(3547)) ? 1 : 0) == IntConstants.Get(75988))
                {
                    ActionList list4 = new ActionList();
                    list4.Add(ActionManager.buildMenu((DestinationType)IntConstants.Get(75992), StringTable.Get(10786), StringTable.Get(55506), StringTable.Get(23589)));
                    ActionManager.AddActionsToMenu(StringTable.Get(73051), ActionManager.buildMenuGroup(StringTable.Get(3547), StringTable.Get(18540), IntConstants.Get(75996) != 0, list4));
                }
            }
            catch (Exception exception)
            {
                // An exception here leaves any earlier groups added and skips the rest, and it is
                // logged instead of being rethrown.
                LogError(exception, StringTable.Get(73108));
            }
        }

        /// <summary>
        /// Despite its name, this only persists every hot key through HotKeyStorage; it refreshes
        /// nothing on screen itself.
        /// </summary>
        private void RefreshOverlay()
        {
            HotKeyStorage.SaveAllHotKeys();
        }

        private void LoadBackupManager()
        {
            // Replaces whatever backupManager held with a freshly loaded set of backups.
            backupManager = BackupSerializer.LoadBackups();
        }

        /// <summary>
        /// Receives left presses that reach the window without being handled by a child control.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // WPF's DragMove needs the left button to be down, which holds inside this handler.
            // The base call comes first so normal handling of the press still runs.
            DragMove();
        }

        private void btnClearSearchBox_Click(object sender, RoutedEventArgs e)
        {
            // Assigns an empty string rather than null, so later readers of Text still get a
            // non-null value.
            SearchTextBox.Text = "";
        }

        private void btnOptions_Click(object sender, RoutedEventArgs e)
        {
            throw new Exception(StringTable.Get(75318));
        }
        #endregion
    }
}
