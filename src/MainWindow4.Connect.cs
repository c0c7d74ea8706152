using System;
using System.Windows;
using System.Windows.Input;
using FMRTE_Core.Managers;
namespace App2 {
	internal sealed partial class MainWindow4 : System.Windows.Window, IEntityDetailView, IFavoriteItemUpdated, System.Windows.Markup.IComponentConnector {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId - IntConstants.Get(78284))
            {
            case 0:
            this.Self = CastToCb0d3003Caster.Cast(target);
            this.Self.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            this.Self.Unloaded += new System.Windows.RoutedEventHandler(this.Window_Unloaded);
            this.Self.Initialized += new System.EventHandler(this.Window_Initialized);
            this.Self.Closing += new System.ComponentModel.CancelEventHandler(this.Window_Closing);
            this.Self.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.Window_PreviewKeyDown);
            return;
            case 1:
            this.headerGrid = GridCaster.CastTo(target);
            return;
            case 2:
            this.headerBorder = BorderCaster.ToBorder(target);
            return;
            case 3:
            this.headerStackPanel = StackPanelCaster.CastTo(target);
            return;
            case 4:
            this.contentGrid = GridCaster.CastTo(target);
            return;
            case 5:
            this.headerImage1 = ImageCastStrict.ToImage(target);
            return;
            case 6:
            this.headerImage2 = ImageCastStrict.ToImage(target);
            return;
            case 7:
            this.headerImage3 = ImageCastStrict.ToImage(target);
            return;
            case 8:
            this.backgroundCanvas = CanvasCaster.Cast(target);
            return;
            case 9:
            this.overlayCanvas = CanvasCaster.Cast(target);
            return;
            case 10:
            this.StatusLabel = LabelCaster.ToLabel(target);
            return;
            case 11:
            this.DetailsGrid = GridCaster.CastTo(target);
            return;
            case 12:
            this.playerInfoGrid = GridCaster.CastTo(target);
            return;
            case 13:
            this.SelectButton = ButtonCaster.CastToButton(target);
            this.SelectButton.Click += new System.Windows.RoutedEventHandler(this.lblNation_Click);
            return;
            case 14:
            this.PhotoImage = ImageCastStrict.ToImage(target);
            return;
            case 15:
            this.ManageButton = ButtonCaster.CastToButton(target);
            this.ManageButton.Click += new System.Windows.RoutedEventHandler(this.lblClub_Click);
            return;
            case 16:
            this.footerLabel = LabelCaster.ToLabel(target);
            return;
            case 17:
            this.statusPanel = CastHelperI.Cast(target);
            return;
            case 18:
            this.extraPanel = ScoreboardViewCaster.CastToScoreboardView(target);
            return;
            case 19:
            this.toolbarPanel = StackPanelCaster.CastTo(target);
            return;
            case 20:
            this.toolbarGrid = GridCaster.CastTo(target);
            return;
            case 21:
            this.toolbarButtonsPanel = StackPanelCaster.CastTo(target);
            return;
            case 22:
            this.btnHomePage = ButtonCaster.CastToButton(target);
            this.btnHomePage.Click += new System.Windows.RoutedEventHandler(this.btnHomePage_Click);
            return;
            case 23:
            this.btnSave = ButtonCaster.CastToButton(target);
            this.btnSave.Click += new System.Windows.RoutedEventHandler(this.btnSave_Click);
            return;
            case 24:
            this.btnCurrentScreen = ButtonCaster.CastToButton(target);
            this.btnCurrentScreen.Click += new System.Windows.RoutedEventHandler(this.btnCurrentScreen_Click);
            return;
            case 25:
            this.btnRefresh = ButtonCaster.CastToButton(target);
            this.btnRefresh.Click += new System.Windows.RoutedEventHandler(this.btnRefresh_Click);
            return;
            case 26:
            this.editorToolBarButton = ButtonCaster.CastToButton(target);
            this.editorToolBarButton.Click += new System.Windows.RoutedEventHandler(this.btnDonate_Click);
            return;
            case 27:
            this.btnOnlineHelp = ButtonCaster.CastToButton(target);
            this.btnOnlineHelp.Click += new System.Windows.RoutedEventHandler(this.btnOnlineHelp_Click);
            return;
            case 28:
            this.toolsGrid = GridCaster.CastTo(target);
            return;
            case 29:
            this.toolsPanel = StackPanelCaster.CastTo(target);
            return;
            case 30:
            this.editToolbarimage = ButtonCaster.CastToButton(target);
            this.editToolbarimage.Click += new System.Windows.RoutedEventHandler(this.btnShowFutureTransfers_Click);
            return;
            case 31:
            this.btnFilter = ButtonCaster.CastToButton(target);
            this.btnFilter.Click += new System.Windows.RoutedEventHandler(this.btnFilter_Click);
            return;
            case 32:
            this.btnMassEdit = ButtonCaster.CastToButton(target);
            this.btnMassEdit.Click += new System.Windows.RoutedEventHandler(this.btnMassEdit_Click);
            return;
            case 33:
            this.btnShowRetirements = ButtonCaster.CastToButton(target);
            this.btnShowRetirements.Click += new System.Windows.RoutedEventHandler(this.btnShowRetirements_Click);
            return;
            case 34:
            this.btmPresetManager = ButtonCaster.CastToButton(target);
            this.btmPresetManager.Click += new System.Windows.RoutedEventHandler(this.btmPresetManager_Click);
            return;
            case 35:
            this.btnFreezer = ButtonCaster.CastToButton(target);
            this.btnFreezer.Click += new System.Windows.RoutedEventHandler(this.btnFreezer_Click);
            return;
            case 36:
            this.CountButton = ButtonCaster.CastToButton(target);
            this.CountButton.Click += new System.Windows.RoutedEventHandler(this.btnNotifications_Click);
            return;
            case 37:
            this.favoritesMenu = MenuItemCaster.ToMenuItem(target);
            return;
            case 38:
            this.settingsMenu = MenuItemCaster.ToMenuItem(target);
            return;
            case 39:
            this.helpMenu = MenuItemCaster.ToMenuItem(target);
            return;
            case 40:
            MenuItemCaster.ToMenuItem(target).Click += new System.Windows.RoutedEventHandler(this.FMRTE_Settings_Click);
            return;
            case 41:
            MenuItemCaster.ToMenuItem(target).Click += new System.Windows.RoutedEventHandler(this.FMRTE_HomePage_Click);
            return;
            case 42:
            MenuItemCaster.ToMenuItem(target).Click += new System.Windows.RoutedEventHandler(this.FMRTE_About_Click);
            return;
            case 43:
            this.popupGrid = GridCaster.CastTo(target);
            return;
            case 44:
            this.DropDownPopup = PopupCaster.ToPopup(target);
            return;
            case 45:
            this.DropDownPanel = StackPanelCaster.CastTo(target);
            return;
            case 46:
            this.OptionCheckBox1 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox1.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 47:
            this.OptionCheckBox2 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox2.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 48:
            this.OptionCheckBox3 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox3.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 49:
            this.OptionCheckBox4 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox4.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 50:
            this.OptionCheckBox5 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox5.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 51:
            this.OptionCheckBox6 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox6.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 52:
            this.OptionCheckBox7 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox7.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 53:
            this.OptionCheckBox8 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox8.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 54:
            this.OptionCheckBox9 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox9.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 55:
            this.OptionCheckBox10 = CheckBoxCaster.CastToCheckBox(target);
            this.OptionCheckBox10.Click += new System.Windows.RoutedEventHandler(this.chk_SearchOptions_Click);
            return;
            case 56:
            this.chk_Filter_RetainSearchText = CheckBoxCaster.CastToCheckBox(target);
            return;
            case 57:
            this.btnSearchOptions_SelectAll = ButtonCaster.CastToButton(target);
            this.btnSearchOptions_SelectAll.Click += new System.Windows.RoutedEventHandler(this.btnSearchOptions_SelectAll_Click);
            return;
            case 58:
            this.btnSearchOptions_Clear = ButtonCaster.CastToButton(target);
            this.btnSearchOptions_Clear.Click += new System.Windows.RoutedEventHandler(this.btnSearchOptions_Clear_Click);
            return;
            case 59:
            this.searchBoxIcon = ImageCastStrict.ToImage(target);
            return;
            case 60:
            this.searchBoxHighlightIcon = ImageCastStrict.ToImage(target);
            return;
            case 61:
            this.searchBoxGreyIcon = ImageCastStrict.ToImage(target);
            return;
            case 62:
            this.SearchTextBox = TextBoxCast.Cast(target);
            this.SearchTextBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtSearch_TextChanged);
            this.SearchTextBox.KeyDown += new System.Windows.Input.KeyEventHandler(this.txtSearch_KeyDown);
            return;
            case 63:
            this.SearchButton = ButtonCaster.CastToButton(target);
            this.SearchButton.Click += new System.Windows.RoutedEventHandler(this.btnClearSearchBox_Click);
            return;
            case 64:
            this.btnSearchOptions = ButtonCaster.CastToButton(target);
            this.btnSearchOptions.Click += new System.Windows.RoutedEventHandler(this.btnSearchOptions_Click);
            return;
            case 65:
            this.btnLoadGame = ButtonCaster.CastToButton(target);
            this.btnLoadGame.Click += new System.Windows.RoutedEventHandler(this.btnLoadGame_Click);
            return;
            case 66:
            this.MainTabs = TabControlCast.ToTabControl(target);
            this.MainTabs.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.mainTabControl_SelectionChanged);
            return;
            case 67:
            this.footerGrid = GridCaster.CastTo(target);
            return;
            case 68:
            this.versionLabel = LabelCaster.ToLabel(target);
            return;
            case 69:
            this.TertiaryLabel = LabelCaster.ToLabel(target);
            return;
            case 70:
            this.StatusLabel2 = LabelCaster.ToLabel(target);
            return;
            case 71:
            this.SecondaryLabel = LabelCaster.ToLabel(target);
            return;
            case 72:
            this.volumeSlider = SliderCaster.CastToSlider(target);
            return;
            default:
            this.componentLoaded = IntConstants.Get(78288) != 0;
            break;
            }
        }
				private sealed class ErrorDialog {
					public Exception Error;

					public ErrorDialog()
					{
					}

					internal object ShowError(object state)
					{
						MessageBox.Show(Error.Message, StringTable.GetString(4003), (MessageBoxButton) IntConstants.Get(118039), (MessageBoxImage)IntConstants.Get(118043));
						return ObjectHolder.Value;
					}
				}

				private sealed class PlayerTransferFilter {
					public FMRTE_Framework.GameObjects.Player Player;

					public PlayerTransferFilter()
					{
					}

					internal bool IsPlayerTransfer(FMRTE_Framework.GameObjects.TransferInfo transfer) => RecordIdAndUriEscaper.Get(TransferInfoPlayerReader.Get(transfer)) == RecordIdAndUriEscaper.Get(Player);
				}

				private sealed class ClubStaffFilter {
					public FMRTE_Framework.GameObjects.Club Club;

					public ClubStaffFilter()
					{
					}

					internal bool IsClubStaff(FMRTE_Framework.GameObjects.Staff staff) => (!BaseObjectEqualityComparer.AreDifferentBaseObjects(ContractOfStaffOrPlayer.Get(staff), NoBaseObject.Value) ? IntConstants.Get(118047) : RecordIdAndUriEscaper.Get(ClubOfTeamOrContract.Get(ContractOfStaffOrPlayer.Get(staff))) == RecordIdAndUriEscaper.Get(Club) ? 1 : 0) != 0;

					internal bool IsClubWageContribution(FMRTE_Framework.GameObjects.WageContribution contribution) {
						int r;
        				
						if ( BaseObjectEqualityComparer.AreDifferentBaseObjects(WageContributionClubReader.Get(contribution), NoBaseObject.Value) && BaseObjectEqualityComparer.AreDifferentBaseObjects(WageContributionFooClubReader.Get(contribution), NoBaseObject.Value)) {
        					if (RecordIdAndUriEscaper.Get(WageContributionClubReader.Get(contribution)) != RecordIdAndUriEscaper.Get(Club)) r = RecordIdAndUriEscaper.Get(WageContributionFooClubReader.Get(contribution)) == RecordIdAndUriEscaper.Get(Club) ? 1 : 0; else r = IntConstants.Get(118051);
						}
						else {
        					r = IntConstants.Get(118055);
						}
						return r != 0;
					}
				}
private void PopupMouseUp(object sender,MouseButtonEventArgs e) {
if ((Mouse.Captured!=DropDownPanel?IntConstants.Get(78292):e.OriginalSource==DropDownPanel?1:0)!=0) {
DropDownPopup.IsOpen=IntConstants.Get(78296)!=0;
}
}

private void PopupMouseLeave(object sender,MouseEventArgs e) {
DropDownPopup.IsOpen=IntConstants.Get(78300)!=0;
}
	}
}
