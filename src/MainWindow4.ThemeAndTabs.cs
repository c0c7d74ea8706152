/*
 * Rebuilds the application's merged resource dictionaries from the chosen theme, then caches the
 * attribute and scout rating brushes and a tab style for later use by the window. ApplyTheme
 * either swaps only the theme dictionary or clears everything and reloads the theme plus four
 * dictionaries from the colorful file. The brushes are read only after merging, so lookups see the
 * new theme. ResetState empties the tab list, tabs and views and rebuilds the about tabs.
 * AddSearchTab and AddFileTab append a tab and select it, and SetCountText rewrites the counter
 * button.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FMRTE_Core.Managers;
using System.Windows.Controls.Primitives;
namespace App2
{
    internal sealed partial class MainWindow4 : System.Windows.Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated, System.Windows.Markup.IComponentConnector
    {
        
        /// <summary>
        /// A full reload replaces every application-level dictionary. Otherwise only one existing
        /// dictionary is dropped and the theme is appended.
        /// </summary>
        public void ApplyTheme(bool fullReload=false)
        {
            try
            {
                Uri resourceLocater = EmptyResourceLocator.Value;
                var ar = new ResourceDictionary();
                Uri resourceLocater2 = EmptyResourceLocator.Value;
                Uri resourceLocater3 = EmptyResourceLocator.Value;
                Uri resourceLocater4 = EmptyResourceLocator.Value;
                Uri resourceLocater5 = EmptyResourceLocator.Value;
                var poweract = ResourceDictionaryHolder.Value;
                var inf = ResourceDictionaryHolder.Value;
                var pow = ResourceDictionaryHolder.Value;
                var com = ResourceDictionaryHolder.Value;

                if(fullReload)
                {
                    // Fresh dictionaries are created only for a full reload. The partial path
                    // never reads these four variables.
                    poweract=new ResourceDictionary();
                    inf=new ResourceDictionary();
                    pow=new ResourceDictionary();
                    com=new ResourceDictionary();
                    // A failure while setting Source is swallowed. The dictionaries are still
                    // merged below, just without content.
                    try
                    {
                        
                        resourceLocater2=new Uri(@"Themes/colorful.xaml",UriKind.Relative);
                        poweract.Source=resourceLocater2;
                        resourceLocater3=new Uri(@"Themes/colorful.xaml",UriKind.Relative);
                        inf.Source=resourceLocater3;
                        resourceLocater4=new Uri(@"Themes/colorful.xaml",UriKind.Relative);
                        pow.Source=resourceLocater4;
                        resourceLocater5=new Uri(@"Themes/colorful.xaml",UriKind.Relative);
                        com.Source=resourceLocater5;
                    }
                    catch(Exception)
                    {
                        
                    }
                }
                    try
                    {

                        // The path is FixedDirs.css, then the theme name, then ".xaml". A theme
                        // named "dark" gives the css prefix followed by "dark.xaml", relative to
                        // the application.
                        resourceLocater = new Uri(FixedDirs.css + SkinNameAndGameFileVersionReader.GetThemeName() + ".xaml", UriKind.Relative);
                        ar.Source = resourceLocater;
                    }
                    catch (Exception)
                    {
                        // The message is logged before the load is tried again. If that throws
                        // too, the outer catch logs it and none of the brushes below are
                        // refreshed.
                        ReportLogWarner.Write(AppPaths.Configuration, @"Css Theme cant get Loaded Loading default...");
                        resourceLocater = new Uri(FixedDirs.css + SkinNameAndGameFileVersionReader.GetThemeName() + ".xaml", UriKind.Relative);
                        ar.Source = resourceLocater;
                    }
                RegisterThemeDictionary(ar);
                if(!fullReload)
                {
                    // The loop breaks after the first removal, so each partial reload removes at
                    // most one dictionary before adding the new theme.
                    for (int i = IntConstants.Get(74632); i < System.Windows.Application.Current.Resources.MergedDictionaries.Count; i += IntConstants.Get(74640))
                    {
                        var rd = System.Windows.Application.Current.Resources.MergedDictionaries[i];
                        if (System.Windows.Application.Current.Resources.MergedDictionaries[IntConstants.Get(74636)].Source.ToString().Contains("FlatMassEdit.xaml"))
                        {
                            System.Windows.Application.Current.Resources.MergedDictionaries.RemoveAt(i);
                            break;
                        }
                    }
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(ar);
                }
                else
                {
                    // Clear also drops dictionaries that this method did not load. The theme goes
                    // first, so the later dictionaries take precedence for any keys they share
                    // with it.
                    System.Windows.Application.Current.Resources.MergedDictionaries.Clear();
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(ar);
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(poweract);
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(inf);
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(pow);
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(com);
                }
                // These reads run after the merge, so they resolve against the newly loaded theme
                // rather than the previous one.
                ProfileColors_low_attribute = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("ProfileColors.low.attribute"));
                ProfileColors_normal_attribute = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("ProfileColors.normal.attribute"));
                ProfileColors_good_attribute = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("ProfileColors.good.attribute"));
                ProfileColors_excellent_attribute = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("ProfileColors.excellent.attribute"));
                ProfileColors_special_attribute = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("ProfileColors.special.attribute"));
                Colors_Scout_VeryLowRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingRed.VeryLow"));
                Colors_Scout_LowRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingRed.Low"));
                Colors_Scout_NormalRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingRed.Normal"));
                Colors_Scout_GoodRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingGreen.Good"));
                Colors_Scout_VeryGoodRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingGreen.VeryGood"));
                Colors_Scout_ExcellentRating = SolidBrushCaster.Cast(System.Windows.Application.Current.TryFindResource("Colors.Scout.RatingGreen.Excellent"));
                // Unlike TryFindResource, FindResource throws when the key is missing. That
                // exception lands in the outer catch after the brushes above are already assigned.
                tabStyle = StyleCast.Cast(this.FindResource("ButtonFavJustW"));
            }
            catch (Exception ex)
            {
                LogError(ex, "Error while loading the theme");
            }
        }
        
        /// <summary>
        /// The count falls into three ranges set by IntConstants thresholds, and the default of -1
        /// is passed when no value is given.
        /// </summary>
        public void SetCountText(int count= -1)
        {

            // In the lowest range the current text is only normalised. For example, "007" parses
            // to 7 and becomes "7", while non-numeric content is left untouched.
            if (count < IntConstants.Get(74656))
            {
                int tem = 0;
                if (int.TryParse(StringCaster.ToString(CountButton.Content), out tem))
                    CountButton.Content = tem.ToString();
            }
            else if (count < IntConstants.Get(74664))
                CountButton.Content = "";
            else
            CountButton.Content = count.ToString();
        }

        private void ResetState()
        {
            // Errors are shown to the user and logged but not rethrown, so the window can stay
            // partly reset.
            try
            {
                activeTab = NoIconTab.Value;
                // The existing list is cleared in place unless it is the holder's value, in which
                // case a new list is created instead.
                if (fileItems == NoPageList.Value)
                {
                    fileItems = new List<PageBase>();
                }
                else
                    fileItems.Clear();

                this.StatusLabel.Content = "No Player Opened";
                // Tabs are cleared before BuildAboutTabs runs, so the about tabs end up as the
                // only tabs.
                this.MainTabs.Items.Clear();//remove all tabs

                ClearViews();
                SearchPanel = NoSearchPanel.Value;
                BuildAboutTabs(ObjectHolder.Value);

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                LoggingConfigurator.ReportLogger.Error("Error while resetting the window", ex);
            }
        }
        
        /// <summary>
        /// The new control is returned so the caller can fill it in after the tab has been shown.
        /// </summary>
        public ScoutingView AddSearchTab()
        {
            var control = new ScoutingView();
            var tab = new IconTabItem { Header = TextFormatter.Normalize("Staff finder"), Content = control };
            TabIconSink.SetIcon(tab, IconTabItem.IconSearch);

            this.MainTabs.Items.Add(tab);
            this.MainTabs.SelectedItem = tab;
            return control;
        }
        
        public void AddFileTab(string filePath)
        {
            var control = new PlayerShortlistControl();
            // The header joins the normalised "Shortlist", an empty string and the file name
            // without its extension. For example, a path ending in "keepers.json" contributes
            // "keepers".
            var tab = new FileTabItem { Header = StringJoiner.JoinThreeStrings(TextFormatter.Normalize("Shortlist"), "", System.IO.Path.GetFileNameWithoutExtension(filePath)), Content = control };
            TabIconRelay.SetKind(tab, FileTabItem.TabKind.Shortlist);

            var xx = this.MainTabs.Items.Add(tab);
            // The control gets its file after the tab is added but before the tab is selected.
            control.SelectSource(filePath);
            this.MainTabs.SelectedItem = tab;
        }
        
        // The name the opening screen resets the window by.
        internal void Reset() => ResetState();

        /// <summary>
        /// Takes the detail panel off the screen, as nothing is selected after a reset.
        /// </summary>
        private void ClearViews()
        {
            this.DetailsGrid.Visibility = System.Windows.Visibility.Collapsed;
            this.statusPanel.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
