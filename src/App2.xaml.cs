/*
 * Loads the club at a given pointer and fills the affiliation list with one AffiliationFlag per
 * link, classing each link as main parent, base parent or affiliate. Selection changes in that
 * list drive UpdateAffDetails. The add and delete handlers change GameDatabase.Affiliations and
 * the club's link collection together, then call load again with the stored framePtr, so the list
 * is rebuilt from the database each time. insertClub instead appends a disabled KeyCaptureDialog
 * row for a club straight to the list's Items. Two relay commands are created lazily for binding,
 * which is why the constructor sets DataContext to the page itself.
 */
using FMRTE_Framework.GameObjects;
using FMRTE_GUI.Pages;
using FMRTE_GUI.Resources;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Linq;
using System.Windows.Input;

namespace App2
{

    internal sealed partial class AffiliatedClubsPage : PageBase
    {
        /// <summary>
        /// Club resolved from the last pointer passed to load; every handler reads its links
        /// through it.
        /// </summary>
        private Club currentClub;
        /// <summary>
        /// Kept so the add and delete handlers can reload the same frame after changing the
        /// database.
        /// </summary>
        private uint framePtr;
        private ICommand _increaseAttributesCommand;
        private ICommand _decreaseAttributesCommand;
        /// <summary>
        /// A new list is built on each load that finds links and is bound as the ItemsSource; when
        /// the club has no links, no list is bound.
        /// </summary>
        private List<AffiliationFlag> _htmAff;

        public AffiliatedClubsPage()
        {
            InitializeComponent();
            // Pointing DataContext at the page lets bindings reach its public command properties.
            DataContext = this;
        }

        internal override int trkId => 255;

        public override void load(uint ptr)
        {
            try
            {
                // The pointer is stored first, so a later reload uses it even if the rest of this
                // load throws.
                framePtr = ptr;
                currentClub = obtClub(ptr);
                UpdateFormations();
                // The bound source is released first, because WPF throws on Items.Clear while an
                // ItemsSource is bound.
                listAffClubs.ItemsSource = null;
                listAffClubs.Items.Clear();
                #region Parente Principal & Base
                if (getAffLinks(currentClub).Count > 0)
                {
                    _htmAff = new List<AffiliationFlag>();
                    foreach (Affiliation aff in getAffLinks(currentClub))
                    {
                        // The order of tests matters. If the club's UIDAffiliationType equals
                        // getParentUid(aff), the row is MainParent and shows affClub(aff).
                        // Otherwise a parent with UIDAffiliationType 3 gives BaseParent and shows
                        // the parent club. A parent with 0 gives Affiliate.
                        if (currentClub.UIDAffiliationType == getParentUid(aff)) _htmAff.Add(new AffiliationFlag(aff, AffType.MainParent, affClub(aff)));
                        else if (getParent(aff).UIDAffiliationType > 0) _htmAff.Add(new AffiliationFlag(aff, AffType.BaseParent, getParent(aff)));
                        else _htmAff.Add(new AffiliationFlag(aff, AffType.Affiliate, affClub(aff)));
                    }
                    listAffClubs.ItemsSource = _htmAff;
                    if (listAffClubs.Items.Count >= 1)
                    {
                        // Selecting row 0 raises SelectionChanged, so the details show the first
                        // link.
                        listAffClubs.SelectedIndex = 0;
                        listAffClubs.ScrollIntoView(listAffClubs.Items[0]);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is reported, logged and swallowed, so the page keeps whatever it
                // already showed.
                MainWindow4.ReportException(ex, ex.Message, "4003");
                MainWindow4.LogError(ex);
            }
        }

        #region Nova Filiação APEC
        private AffiliationType getSelectedTypeApec()
        {
            try
            {
                var v = AffiliationType.None;
                // If nothing is selected, or the item is not this KeyValuePair type, the cast
                // throws and the catch returns None.
                v = ((KeyValuePair<AffiliationType, string>)CbAssApec.SelectedItem).Key;
                return v;
            }
            catch (Exception)
            {
                return AffiliationType.None;
            }
        }

        /// <summary>
        /// Every box is cleared first, so only flags present in b end up ticked. Each item must be
        /// a CheckBox with a Benefits Tag, or the cast throws. A Tag of zero counts as present for
        /// any b under HasFlag.
        /// </summary>
        private void SetCheckbox(Benefits b)
        {
            for (int i = 0; i < ListBenefits.Items.Count; i++)
            {
                ((CheckBox)ListBenefits.Items[i]).IsChecked = false;
            }
            for (int i = 0; i < ListBenefits.Items.Count; i++)
            {
                var v = (Benefits)((CheckBox)ListBenefits.Items[i]).Tag;
                if (b.HasFlag(v)) ((CheckBox)ListBenefits.Items[i]).IsChecked = true;
            }
        }

        public void insertClub(uint clubPtr, char usedForAffiliation)
        {
            try
            {
                var newAff = new KeyCaptureDialog();
                var c = obtClub(clubPtr);
                // The key always pairs clubPtr with 'g', whatever usedForAffiliation holds.
                newAff.PrimaryKey = new KeyValuePair<uint, char>(clubPtr, 'g');
                newAff.CancelButton.Content = c.Name;
                System.Windows.Media.Imaging.BitmapImage x = new System.Windows.Media.Imaging.BitmapImage();
                x.BeginInit();
                x.UriSource = new Uri("./Resources/Logos/" + getLogoFolder() + "/" + getClubLogo(c) + ".png", UriKind.Relative);
                x.EndInit();
                newAff.Icon.Source = x;
                // Only 'p' gives the parent caption; any other character gives the affiliate
                // caption.
                if (usedForAffiliation == 'p')
                {
                    newAff.OkButton.Content = TextFormatter.Normalize(Strings.Page_Affiliations_Parent);
                }
                else
                    newAff.OkButton.Content = TextFormatter.Normalize(Strings.Page_Affiliations_Affiliate);
                newAff.OkButton.IsEnabled = false;
                newAff.CancelButton.IsEnabled = false;
                // The tint depends on the row count. With 3 rows, the new fourth row gets white at
                // 0.2 opacity. With 0 or 2 rows, it gets no tint.
                if (listAffClubs.Items.Count > 0 && listAffClubs.Items.Count % 2 != 0)
                {
                    newAff.Background = new SolidColorBrush(Colors.White);
                    newAff.Background.Opacity = 0.2;
                }
                // Adding straight to Items throws while an ItemsSource is bound, so bound rows are
                // moved into Items first.
                if (listAffClubs.ItemsSource != null)
                {
                    var boundRows = listAffClubs.ItemsSource.Cast<object>().ToList();
                    listAffClubs.ItemsSource = null;
                    foreach (var row in boundRows) listAffClubs.Items.Add(row);
                }
                listAffClubs.Items.Add(newAff);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(Strings.General_Error + ex.Message);
                MainWindow4.LogError(ex);
            }
        }

        private void listAffClubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler is also wired to ListBenefits, but it reads only listAffClubs' index,
            // so a benefits change redisplays the selected link.
            if (listAffClubs.SelectedIndex >= 0) UpdateAffDetails(listAffClubs.SelectedIndex);
        }

        private void BtnNewMain_click()
        {
            if (GameDatabase.Affiliations == null || GameDatabase.Affiliations.Any() == false)
            {
                LoggingConfigurator.ReportLogger.Error(Strings.Window_Debug_No_Nations);
                return;
            }
            // The new link copies the club's first link, or the database's first link when the
            // club has none.
            var aff = getAffLinks(currentClub).FirstOrDefault();
            if (aff == null) aff = GameDatabase.Affiliations.FirstOrDefault();
            if (aff != null)
            {
                uint newAffId = GameDatabase.Affiliations.Add(aff);
                Affiliation newAff = _I_AFFRW[newAffId];
                getAffLinks(currentClub).Add(newAff, true);
                // The reload rebuilds the rows, so the selection and scroll are set afterwards, on
                // the last row.
                load(framePtr);
                listAffClubs.SelectedIndex = listAffClubs.Items.Count - 1;
                listAffClubs.ScrollIntoView(listAffClubs.Items[listAffClubs.SelectedIndex]);
            }
        }

        private void BtnDelAff_click()
        {
            if (GameDatabase.Affiliations == null || GameDatabase.Affiliations.Any() == false)
            {
                LoggingConfigurator.ReportLogger.Error(Strings.Window_Debug_No_Nations);
                return;
            }
            if (listAffClubs.SelectedIndex >= 0)
            {
                // The row index is used as an index into the club's links, which matches because
                // load builds rows in that same order.
                var aff = getAffLinks(currentClub)[listAffClubs.SelectedIndex];
                if (aff != null)
                {
                    if (AppPaths.Configuration.WarnOnAffiliationRemoval)
                    {
                        string title = TextFormatter.Normalize(Strings.Question_Are_You_Sure, Strings.Question_Are_You_Sure_Default);
                        string message = TextFormatter.Normalize(Strings.See_Affiliation_Removal_Warning, Strings.See_Affiliation_Removal_Warning_Default);
                        string dontAskAgain = TextFormatter.Normalize(Strings.Dont_Ask_Again, Strings.Dont_Ask_Again_Default);
                        DialogOutcome result = DialogHelper.ShowDialogWindow(title, message, dontAskAgain, Phase.Question);
                        // If the dialog is declined, control falls through to the closing message.
                        // Ticking the don't-ask-again box sets WarnOnAffiliationRemoval to false
                        // and saves it.
                        if (result.Confirmed)
                        {
                            GameDatabase.Affiliations.Remove(aff);
                            getAffLinks(currentClub).Remove(aff);
                            load(framePtr);
                            AppPaths.Configuration.WarnOnAffiliationRemoval = result.DoNotAskAgain == false;
                            AppPaths.Configuration.Save();
                            return;
                        }
                    }
                    else
                    {
                        GameDatabase.Affiliations.Remove(aff);
                        getAffLinks(currentClub).Remove(aff);
                        load(framePtr);
                        return;
                    }
                }
            }
            // Reached when nothing is selected, when the link is null, or when the user declines
            // the removal.
            DialogHelper.ShowMessage(TextFormatter.Normalize(Strings.Question_Are_You_Sure, Strings.Question_Are_You_Sure_Default), TextFormatter.Normalize(Strings.Page_Affiliations_Delete_Affiliate, Strings.Page_Affiliations_Delete_Affiliate_Default), string.Empty);
        }

        #endregion

        public ICommand IncreaseAttributesCommand
        {
            get
            {
                // Created once on first read and cached, so every binding gets the same command
                // instance.
                return _increaseAttributesCommand ?? (_increaseAttributesCommand = new RelayCommand(p => IncreaseAttributes(p), true));
            }
        }

        public ICommand DecreaseAttributesCommand
        {
            get
            {
                return _decreaseAttributesCommand ?? (_decreaseAttributesCommand = new RelayCommand(p => DecreaseAttributes(p), true));
            }
        }
    }
}
