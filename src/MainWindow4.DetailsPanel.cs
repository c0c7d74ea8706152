/*
 * Fills the detail panel of the main window from the tab that was selected, with one method each
 * for a player-staff entry, a player and a staff member, and with LoadPhoto shared by all three.
 * Each method casts the tab's Tag and builds the header line in StatusLabel. It then picks what
 * ManageButton shows and which of ShowClubInfo or ShowNationInfo runs, points SelectButton at the
 * value from PersonNationReader, loads the picture and shows DetailsGrid. All of them swallow
 * every exception, so a failure partway through leaves the panel showing a mix of the new
 * selection and the one before it.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
namespace App2
{
	internal sealed partial class MainWindow4 : Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated, System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Ids at or below the limit from IntConstants.Get(77532) get the cached placeholder image
		/// and a hidden image control. Any larger id is loaded as a packed resource whose path uses
		/// the folder segment from SkinNameAndGameFileVersionReader.Resolve(); for example, id 123 ends in
		/// "/imgs_teams_profile/123.png".
		/// </summary>
		private void LoadPhoto(int imageId)
		{
			try
			{
				bool flag = imageId <= IntConstants.Get(77532);
				if (flag)
				{
					this.PhotoImage.Source = App2.ImageCache.Image;
					this.PhotoImage.Visibility = System.Windows.Visibility.Hidden;
				}
				else
				{
					BitmapImage bitmap = new BitmapImage();
					bitmap.BeginInit();
					bitmap.UriSource = new Uri(string.Concat(new object[]
					{
						"pack://application:,,,/FMRTE-GUI;component/images/team/",
						SkinNameAndGameFileVersionReader.Resolve(),
						"/imgs_teams_profile/",
						imageId,
						".png"
					}), UriKind.RelativeOrAbsolute);
					bitmap.EndInit();
					// The placeholder is assigned just before the bitmap, so if building the
					// bitmap had thrown, the control would still not show the previous entity's
					// picture.
					this.PhotoImage.Source = App2.ImageCache.Image;
					this.PhotoImage.Source = bitmap;
					this.PhotoImage.Visibility = System.Windows.Visibility.Visible;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The header starts with the numeric id only when it is above the limit from
		/// IntConstants.Get(77572); at or below it, the line starts with the value from
		/// FullNameReader.
		/// </summary>
		private void ShowPlayerStaffDetails(TabItem tab)
		{
			try
			{
				FMRTE_Framework.GameObjects.PlayerStaff playerStaff = PlayerStaffCaster.ToPlayerStaff(tab.Tag);
				int id = PlayerIdReader.Invoke(playerStaff);
				bool flag = id > IntConstants.Get(77572);
				if (flag)
				{
					this.StatusLabel.Content = string.Concat(new object[]
					{
						id,
						StringTable.GetString(81862),
						FullNameReader.Invoke(playerStaff),
						StringTable.GetString(20084),
						AgeAndCurrentAbilityReader.Invoke(playerStaff),
						StringTable.GetString(16705),
						TextFormatter.Normalize(StringTable.GetString(81867)),
						StringTable.GetString(19486)
					});
				}
				else
				{
					this.StatusLabel.Content = string.Concat(new object[]
					{
						FullNameReader.Invoke(playerStaff),
						StringTable.GetString(20084),
						AgeAndCurrentAbilityReader.Invoke(playerStaff),
						StringTable.GetString(16705),
						TextFormatter.Normalize(StringTable.GetString(81867)),
						StringTable.GetString(19486)
					});
				}
				// The employer is chosen from two sources in order: ManagerCheck first, then
				// PlayerValidCheck. If neither holds, the button gets fixed text and ObjectHolder.Value
				// as its Tag, and the panel shows nation info in place of club info.
				bool hasOwner = ManagerCheck.Invoke(playerStaff);
				if (hasOwner)
				{
					this.ManageButton.Content = ClubShortNameReader.Invoke(ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(playerStaff)));
					// The Tag holds the same object that ShowClubInfo receives; the chain of calls
					// is evaluated again each time rather than stored once.
					this.ManageButton.Tag = ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(playerStaff));
					this.ShowClubInfo(ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(playerStaff)));
				}
				else
				{
					bool isRegistered = PlayerValidCheck.Invoke(playerStaff);
					if (isRegistered)
					{
						this.ManageButton.Content = ClubShortNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(playerStaff)));
						this.ManageButton.Tag = ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(playerStaff));
						this.ShowClubInfo(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(playerStaff)));
					}
					else
					{
						this.ManageButton.Content = TextFormatter.Normalize(StringTable.GetString(81928));
						this.ManageButton.Tag = ObjectHolder.Value;
						this.ShowNationInfo(PersonNationReader.Invoke(playerStaff));
					}
				}
				// SelectButton always refers to the object from PersonNationReader, the same
				// one that ShowNationInfo receives in the fallback branch.
				this.SelectButton.Content = NationAndClubNameReader.Invoke(PersonNationReader.Invoke(playerStaff));
				this.SelectButton.Tag = PersonNationReader.Invoke(playerStaff);
				this.PhotoImage.Source = App2.ImageCache.Image;
				this.LoadPhoto(RecordIdAndUriEscaper.Invoke(PersonNationReader.Invoke(playerStaff)));
				// This runs after LoadPhoto, so the image ends up visible even when LoadPhoto hid
				// it for a low id.
				this.PhotoImage.Visibility = System.Windows.Visibility.Visible;
				this.DetailsGrid.Visibility = System.Windows.Visibility.Visible;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Follows the same steps as ShowPlayerStaffDetails but casts with PlayerCaster, compares
		/// the id with the limit from IntConstants.Get(77648) and puts a different separator from
		/// the string table after the first value.
		/// </summary>
		private void ShowPlayerDetails(TabItem tab)
		{
			try
			{
				FMRTE_Framework.GameObjects.Player player = PlayerCaster.CastToPlayer(tab.Tag);
				int id = PlayerIdReader.Invoke(player);
				bool flag = id > IntConstants.Get(77648);
				if (flag)
				{
					this.StatusLabel.Content = string.Concat(new object[]
					{
						id,
						StringTable.GetString(81862),
						FullNameReader.Invoke(player),
						StringTable.GetString(19561),
						AgeAndCurrentAbilityReader.Invoke(player),
						StringTable.GetString(16705),
						TextFormatter.Normalize(StringTable.GetString(81867)),
						StringTable.GetString(19486)
					});
				}
				else
				{
					this.StatusLabel.Content = string.Concat(new object[]
					{
						FullNameReader.Invoke(player),
						StringTable.GetString(19561),
						AgeAndCurrentAbilityReader.Invoke(player),
						StringTable.GetString(16705),
						TextFormatter.Normalize(StringTable.GetString(81867)),
						StringTable.GetString(19486)
					});
				}
				// Changes made to the employer choice here must be kept in step with
				// ShowPlayerStaffDetails, because the two methods repeat the same branch logic.
				bool hasOwner = ManagerCheck.Invoke(player);
				if (hasOwner)
				{
					this.ManageButton.Content = ClubShortNameReader.Invoke(ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(player)));
					this.ManageButton.Tag = ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(player));
					this.ShowClubInfo(ClubOfTeamOrContract.Invoke(OwnerResolver.Invoke(player)));
				}
				else
				{
					bool isRegistered = PlayerValidCheck.Invoke(player);
					if (isRegistered)
					{
						this.ManageButton.Content = ClubShortNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(player)));
						this.ManageButton.Tag = ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(player));
						this.ShowClubInfo(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(player)));
					}
					else
					{
						this.ManageButton.Content = TextFormatter.Normalize(StringTable.GetString(81928));
						this.ManageButton.Tag = ObjectHolder.Value;
						this.ShowNationInfo(PersonNationReader.Invoke(player));
					}
				}
				this.SelectButton.Content = NationAndClubNameReader.Invoke(PersonNationReader.Invoke(player));
				this.SelectButton.Tag = PersonNationReader.Invoke(player);
				this.PhotoImage.Source = App2.ImageCache.Image;
				this.LoadPhoto(RecordIdAndUriEscaper.Invoke(PersonNationReader.Invoke(player)));
				this.PhotoImage.Visibility = System.Windows.Visibility.Visible;
				this.DetailsGrid.Visibility = System.Windows.Visibility.Visible;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Staff headers never include the numeric id, and the employer test is StaffContractCheck alone
		/// rather than the two checks the player methods use.
		/// </summary>
		private void ShowStaffDetails(TabItem tab)
		{
			try
			{
				FMRTE_Framework.GameObjects.Staff staff = StaffCaster.ToStaff(tab.Tag);
				this.StatusLabel.Content = string.Concat(new object[]
				{
					FullNameReader.Invoke(staff),
					StringTable.GetString(20084),
					AgeAndCurrentAbilityReader.Invoke(staff),
					StringTable.GetString(16705),
					TextFormatter.Normalize(StringTable.GetString(81867)),
					StringTable.GetString(19486)
				});
				bool hasEmployer = StaffContractCheck.Invoke(staff);
				if (hasEmployer)
				{
					this.ManageButton.Content = ClubShortNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(staff)));
					this.ManageButton.Tag = ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(staff));
					this.ShowClubInfo(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(staff)));
				}
				else
				{
					// For staff without an employer, nation info is shown before the button text
					// is chosen, so it appears whichever of the three sub-branches below is taken.
					this.ShowNationInfo(PersonNationReader.Invoke(staff));
					// Two fallback sources are tried in order, each kept only when
					// AreDifferentBaseObjects finds it set, unlike NoBaseObject.Value. The first makes
					// its Tag through NationLoader.Resolve and the second through
					// ClubAtAddress.Resolve.
					bool matchesPrimary = BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffOtherTeamReader.Invoke(staff), NoBaseObject.Value);
					if (matchesPrimary)
					{
						this.ManageButton.Content = ThreeObjectConcatenator.ConcatThree(StaffOtherTeamReader.Invoke(staff), StringTable.GetString(16705), StaffRoleTextReader.Invoke(staff));
						this.ManageButton.Tag = NationLoader.Resolve(TeamClubAddressReader.Invoke(StaffOtherTeamReader.Invoke(staff)));
					}
					else
					{
						bool matchesSecondary = BaseObjectEqualityComparer.AreDifferentBaseObjects(StaffTeamReader.Invoke(staff), NoBaseObject.Value);
						if (matchesSecondary)
						{
							this.ManageButton.Content = StringJoiner.JoinThreeStrings(ClubShortNameReader.Invoke(TeamClubReader.Invoke(StaffTeamReader.Invoke(staff))), StringTable.GetString(16705), StaffJobTextReader.Invoke(staff));
							this.ManageButton.Tag = ClubAtAddress.Resolve(TeamClubAddressReader.Invoke(StaffTeamReader.Invoke(staff)));
						}
						else
						{
							// When neither source matches, the button shows fixed text and its Tag
							// is ObjectHolder.Value, as in the player fallback.
							this.ManageButton.Content = TextFormatter.Normalize(StringTable.GetString(82011));
							this.ManageButton.Tag = ObjectHolder.Value;
						}
					}
				}
				this.SelectButton.Content = NationAndClubNameReader.Invoke(PersonNationReader.Invoke(staff));
				this.SelectButton.Tag = PersonNationReader.Invoke(staff);
				this.PhotoImage.Source = App2.ImageCache.Image;
				// LoadPhoto is given the id from RecordIdAndUriEscaper for the same object that
				// SelectButton holds, so the picture follows that object and not the employer.
				this.LoadPhoto(RecordIdAndUriEscaper.Invoke(PersonNationReader.Invoke(staff)));
				this.PhotoImage.Visibility = System.Windows.Visibility.Visible;
				this.DetailsGrid.Visibility = System.Windows.Visibility.Visible;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The employer half of the detail panel: the club's name under the person.
		/// </summary>
		private void ShowClubInfo(FMRTE_Framework.GameObjects.Club club)
		{
			this.footerLabel.Content = club.Name;
			this.statusPanel.Visibility = System.Windows.Visibility.Visible;
		}

		/// <summary>
		/// The nation half of the detail panel, for a person without a club and for a nation
		/// itself: the nation's name under the person.
		/// </summary>
		private void ShowNationInfo(FMRTE_Framework.GameObjects.Nation nation)
		{
			this.footerLabel.Content = nation.Name;
			this.statusPanel.Visibility = System.Windows.Visibility.Visible;
		}

		/// <summary>
		/// A tab selected at any level of the main tabs: a tab that names its page by type gets
		/// the page made on its first showing, with the record's Id from the tab's Tag in the
		/// page's Tag, which its load reads (a page built with its tab gets the tab's Tag the same
		/// way, unless the builder gave it its own); down the nested tabs the selected ones get theirs the
		/// same way. A main tab's record then fills the detail panel.
		/// </summary>
		private void mainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!(e.OriginalSource is TabControl))
				return;
			TabControl tabs = (TabControl)e.OriginalSource;
			while (tabs != null && tabs.SelectedItem is TabItem tab)
			{
				if (tab.Content is Type pageType)
				{
					FrameworkElement page = (FrameworkElement)Activator.CreateInstance(pageType);
					page.Tag = tab.Tag;
					tab.Content = page;
					if (page is PageBase editorPage)
						this.fileItems.Add(editorPage);
				}
				else if (tab.Content is PageBase builtPage && builtPage.Tag == null)
					builtPage.Tag = tab.Tag;
				// A player's progress group: its one progress page (the group's Tag) moves to the
				// selected tab, whose key pair it takes as its Extra; the tab it leaves gets its pair back.
				else if (tab.Content is System.Collections.Generic.KeyValuePair<int, string> && tabs.Tag is FMRTE_GUI.Pages.player_progress progress)
				{
					if (progress.Parent is TabItem shown)
						shown.Content = progress.Extra;
					progress.Extra = tab.Content;
					tab.Content = progress;
				}
				tabs = tab.Content as TabControl;
			}
			if (e.OriginalSource != this.MainTabs || !(this.MainTabs.SelectedItem is TabItem selected))
				return;
			if (selected.Tag is FMRTE_Framework.GameObjects.PlayerStaff) this.ShowPlayerStaffDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.Player) this.ShowPlayerDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.Gamer) this.ShowGamerDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.Staff) this.ShowStaffDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.Agent) this.ShowAgentDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.League) this.ShowLeagueDetails(selected);
			else if (selected.Tag is FMRTE_Framework.GameObjects.Nation) this.ShowNationDetails(selected);
		}

		/// <summary>
		/// SelectButton opens the record its Tag holds (the person's nation, or the agent's).
		/// </summary>
		private void lblNation_Click(object sender, RoutedEventArgs e)
		{
			this.OpenEntity(this.SelectButton.Tag, false, "");
		}

		/// <summary>
		/// ManageButton opens the record its Tag holds (the employer).
		/// </summary>
		private void lblClub_Click(object sender, RoutedEventArgs e)
		{
			this.OpenEntity(this.ManageButton.Tag, false, "");
		}
	}
}
