/*
 * Builds the top-level tabs in MainTabs for a selected game object, and for the calendar and
 * transfer views. Each builder converts the incoming item to its game type, creates one or more
 * editor pages, wraps them in an IconTabItem or FileTabItem with a header and icon, and appends
 * that to MainTabs. Nation, stadium, weather and staff use a nested TabControl styled with the
 * shared tabStyle field, and most of its sub-tabs carry the entity's Id in Tag. The outer tab's
 * Tag usually holds the object itself. Calling a builder twice for the same item adds a second
 * tab, because nothing here looks for an existing one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Collections.Generic;

namespace App2
{
    internal sealed partial class MainWindow4 : Window, IEntityDetailView, FMRTE_Core.Managers.IFavoriteItemUpdated
    {
        /// <summary>
        /// Builds a nested tab set for a nation with these sub-tabs in order: settings, kit
        /// colours, a Teams tab holding one squad tab per team, metrics, summary, two language
        /// pages and tactics. The order of the Items.Add calls is the order the user sees, so
        /// inserting a page means placing its Add at the matching point.
        /// </summary>
        private void BuildNationTabs(object item)
        {
            FMRTE_Framework.GameObjects.Nation nation = NationCast.ToNation(item);
            // The Id is read once here and boxed into the Tag of each page and sub-tab, so every
            // page sees the same nation Id even if the nation object changes later.
            uint nationId = nation.Id;
            System.Windows.Controls.TabControl nationTabs = new System.Windows.Controls.TabControl();
            nationTabs.Style = tabStyle;
            // Strip placement comes from IntConstants cast to Dock, so the value must fall in
            // Dock's defined range or WPF rejects it.
            nationTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(74952);
            NationSettingsPage settingsPage = new NationSettingsPage();
            // The Id goes on the page itself as well as on its TabItem, so both carry the nation
            // Id.
            settingsPage.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection settingsItems = nationTabs.Items;
            KitColourWindow kitColours;
            System.Windows.Controls.TabItem tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(65791));
            tab.Content = (object)settingsPage;
            tab.Tag = (object)nationId;
            int settingsIndex = settingsItems.Add((object)tab);
            kitColours = new KitColourWindow();
            kitColours.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection kitItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(66428));
            tab.Content = (object)kitColours;
            tab.Tag = (object)nationId;
            int kitIndex = kitItems.Add((object)tab);
            // A second, inner TabControl collects the nation's teams; it is attached under the
            // Teams tab only after the loop has filled it.
            System.Windows.Controls.TabControl teamTabs = new System.Windows.Controls.TabControl();
            teamTabs.Style = tabStyle;
            teamTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(74956);
            FMRTE_Framework.GameObjects.Team[] teams = TeamsOfClubOrNation.Invoke(nation);
            int index;
            FMRTE_Framework.GameObjects.Team team;
            System.Windows.Controls.TabItem teamTab;
            sbyte teamLevel;
            string suffix;
            SquadManagementWindow squadWindow;
            // Start, step and bound all come from outside; the bound is
            // TeamArrayLengthHelper.GetLength(teams), and an empty array leaves the Teams tab with
            // no sub-tabs.
            for (index = IntConstants.Get(74960); index < (int)TeamArrayLengthHelper.GetLength(teams); index += IntConstants.Get(74972)) {
                team = teams[index];
                teamTab = new System.Windows.Controls.TabItem();
                teamLevel = TeamLevelReader.Invoke(team);
                suffix = "";
                // The candidate suffix wraps teamLevel in two StringTable pieces and normalizes
                // it. It is then compared with string 23139, and if it matches that string, the
                // next branch replaces it.
                bool hasSuffix = StringInequalityComparer.IsNotSameString(suffix = TextFormatter.Normalize(ThreeObjectConcatenator.ConcatThree(StringTable.GetString(23078), (object)teamLevel, StringTable.GetString(6299)), IntConstants.Get(74964) != 0), StringTable.GetString(23139));
                // If the suffix differs it is kept as built; otherwise it becomes the normalized
                // string 23142.
                if (hasSuffix) {
                }
                else
                    suffix = TextFormatter.Normalize(StringTable.GetString(23142));

                // A suffix longer than the IntConstants threshold is appended to the nation label
                // after separator 20077; otherwise the tab shows the nation label alone. For
                // example, a suffix "S" under a threshold of 0 gives "label + separator + S",
                // while an empty suffix gives just the label.
                if (suffix.Length > IntConstants.Get(74968)) 
                    teamTab.Header = (object)StringJoiner.JoinThreeStrings(NationAndClubNameReader.Invoke(nation), StringTable.GetString(20077), suffix);
                else
                    teamTab.Header = (object)NationAndClubNameReader.Invoke(nation);

                squadWindow = new SquadManagementWindow();
                teamTab.Content = (object)squadWindow;
                // The team Id is stored twice: in the tab Tag, and through
                // SingletonHolder66.Invoke with the squad window on the next line.
                teamTab.Tag = (object)team.Id;
                SingletonHolder66.Invoke(squadWindow, team.Id);
                int teamIndex = teamTabs.Items.Add((object)teamTab);
            }
            // Unlike the other nation sub-tabs, the Teams tab gets no Tag; its content is the
            // inner team TabControl.
            System.Windows.Controls.ItemCollection teamsItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(65878));
            tab.Content = (object)teamTabs;
            int teamsIndex = teamsItems.Add((object)tab);
            MetricPanel metricPanel = new MetricPanel();
            // MetricPanel gets a Target from IntConstants in addition to the nation Id in Tag.
            metricPanel.Target = IntConstants.Get(74976);
            metricPanel.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection metricItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(66544));
            tab.Content = (object)metricPanel;
            tab.Tag = (object)nationId;
            metricItems.Add((object)tab);
            SummaryPanel summaryPanel = new SummaryPanel();
            summaryPanel.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection summaryItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(66670));
            tab.Content = (object)summaryPanel;
            tab.Tag = (object)nationId;
            summaryItems.Add((object)tab);
            LanguagePage2 languagePage = new LanguagePage2();
            languagePage.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection languageItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            // Language headers pass two StringTable entries to the two-argument Normalize overload
            // instead of one.
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(66936), StringTable.GetString(67025));
            tab.Content = (object)languagePage;
            tab.Tag = (object)nationId;
            languageItems.Add((object)tab);
            LanguageSettingsPage2 languageSettingsPage = new LanguageSettingsPage2();
            languageSettingsPage.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection languageSettingsItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(67042), StringTable.GetString(67117));
            tab.Content = (object)languageSettingsPage;
            tab.Tag = (object)nationId;
            int languageSettingsIndex = languageSettingsItems.Add((object)tab);
            TacticsEditorWindow tacticsEditor = new TacticsEditorWindow();
            tacticsEditor.Tag = (object)nationId;
            System.Windows.Controls.ItemCollection tacticsItems = nationTabs.Items;
            tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(66863), StringTable.GetString(22944));
            tab.Content = (object)tacticsEditor;
            tab.Tag = (object)nationId;
            tacticsItems.Add((object)tab);
            // The outer tab is labelled with the same NationAndClubNameReader value used as the prefix of
            // each team header, and it takes the country icon.
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)NationAndClubNameReader.Invoke(nation);
            newTab.Content = (object)nationTabs;
            TabIconSink.Invoke(newTab, IconTabItem.IconCountry);
            IconTabItem nationTab = newTab;
            // The outer tab's Tag is the Nation object itself, while every sub-tab holds only the
            // uint Id.
            nationTab.Tag = (object)nation;
            int nationIndex = MainTabs.Items.Add((object)nationTab);
        }

        /// <summary>
        /// Always builds the stadium page; two more sub-tabs are added only when their related
        /// objects pass the AreDifferentBaseObjects test against NoBaseObject.Value.
        /// </summary>
        private void BuildStadiumTab(object item)
        {
            FMRTE_Framework.GameObjects.Stadium stadium = StadiumCaster.CastToStadium(item);
            uint stadiumId = stadium.Id;
            System.Windows.Controls.TabControl stadiumTabs = new System.Windows.Controls.TabControl();
            stadiumTabs.Style = tabStyle;
            stadiumTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(74980);
            StadiumPage2 stadiumPage = new StadiumPage2();
            System.Windows.Controls.ItemCollection stadiumItems = stadiumTabs.Items;
            IconTabItem stadiumTab;
            System.Windows.Controls.TabItem tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(67156), StringTable.GetString(42946));
            tab.Content = (object)stadiumPage;
            tab.Tag = (object)stadiumId;
            int stadiumIndex = stadiumItems.Add((object)tab);
            // The first extra tab depends on the value NearbyStadiumReader returns for the stadium,
            // compared with NoBaseObject.Value.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(NearbyStadiumReader.Invoke(stadium), NoBaseObject.Value)) {
                StadiumPage ownerPage = new StadiumPage();
                System.Windows.Controls.ItemCollection ownerItems = stadiumTabs.Items;
                tab = new System.Windows.Controls.TabItem();
                tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(67229), StringTable.GetString(67322));
                tab.Content = (object)ownerPage;
                // This tab's Tag is the Id of the NearbyStadiumReader object, not the stadium Id, so the
                // page sees that other object.
                tab.Tag = (object)NearbyStadiumReader.Invoke(stadium).Id;
                int ownerIndex = ownerItems.Add((object)tab);
            }
            // The second extra tab is decided on its own by the same test applied to
            // StadiumUpgradeScheduleReader's value, so zero, one or both extra tabs may appear.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(StadiumUpgradeScheduleReader.Invoke(stadium), NoBaseObject.Value)) {
                StadiumUpgradePage upgradePage = new StadiumUpgradePage();
                System.Windows.Controls.ItemCollection upgradeItems = stadiumTabs.Items;
                tab = new System.Windows.Controls.TabItem();
                tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(67343), StringTable.GetString(67410));
                tab.Content = (object)upgradePage;
                tab.Tag = (object)StadiumUpgradeScheduleReader.Invoke(stadium).Id;
                int upgradeIndex = upgradeItems.Add((object)tab);
            }
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)StadiumNameReader.Invoke(stadium);
            newTab.Content = (object)stadiumTabs;
            TabIconSink.Invoke(newTab, IconTabItem.IconStadium);
            stadiumTab = newTab;
            // As with nations, the outer tab holds the Stadium object while the sub-tabs hold Ids.
            stadiumTab.Tag = (object)stadium;
            int tabIndex = MainTabs.Items.Add((object)stadiumTab);
        }

        /// <summary>
        /// Adds a single page without nested tabs; the header is the InjuryNameReader value for the
        /// injury.
        /// </summary>
        private void BuildInjuryTab(object item)
        {
            FMRTE_Framework.GameObjects.Injury injury = InjuryCast.ToInjury(item);
            uint injuryId = injury.Id;
            InjuryDetailsWindow detailsWindow = new InjuryDetailsWindow();
            IconTabItem injuryTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)InjuryNameReader.Invoke(injury);
            newTab.Content = (object)detailsWindow;
            TabIconSink.Invoke(newTab, IconTabItem.IconInjury);
            injuryTab = newTab;
            // Here the outer Tag is the injury's uint Id rather than the Injury object, unlike the
            // other entity tabs.
            injuryTab.Tag = (object)injuryId;
            int tabIndex = MainTabs.Items.Add((object)injuryTab);
        }

        /// <summary>
        /// Uses FileTabItem, whose icon is set through TabIconRelay with a kind taken from
        /// IntConstants instead of a named IconTabItem icon.
        /// </summary>
        private void BuildLocalRegionTab(object item)
        {
            FMRTE_Framework.GameObjects.LocalRegion region = LocalRegionCast.Cast(item);
            uint regionId = region.Id;
            LanguagePage3 regionPage = new LanguagePage3();
            FileTabItem regionTab;
            FileTabItem newTab = new FileTabItem();
            // Header is a normalized fixed label, separator 20077, then the region value from
            // LocalRegionNameReader.
            newTab.Header = (object)StringJoiner.JoinThreeStrings(TextFormatter.Normalize(StringTable.GetString(67441)), StringTable.GetString(20077), LocalRegionNameReader.Invoke(region));
            newTab.Content = (object)regionPage;
            TabIconRelay.Invoke(newTab, (FileTabItem.IconKind)IntConstants.Get(74984));
            regionTab = newTab;
            regionTab.Tag = (object)region;
            MainTabs.Items.Add((object)regionTab);
        }

        /// <summary>
        /// Builds one sub-tab per season in the list WeatherSeasonsReader returns for the
        /// weather; an empty list leaves an empty inner TabControl.
        /// </summary>
        private void BuildWeatherTab(object item)
        {
            FMRTE_Framework.GameObjects.Weather weather = WeatherCast.Cast(item);
            uint weatherId = weather.Id;
            System.Windows.Controls.TabControl seasonTabs = new System.Windows.Controls.TabControl();
            seasonTabs.Style = tabStyle;
            seasonTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(74988);
            IconTabItem weatherTab;
            // The using block disposes the List enumerator. Changing that list while this loop
            // runs makes MoveNext throw InvalidOperationException.
            using (List<FMRTE_Framework.GameObjects.Season>.Enumerator seasons = WeatherSeasonsReader.Invoke(weather).GetEnumerator()) {
                while (seasons.MoveNext()) {
                    FMRTE_Framework.GameObjects.Season season = seasons.Current;
                    SeasonWeatherPanel seasonPanel = new SeasonWeatherPanel();
                    // The season's SeasonNameReader value is used twice: as the panel Target and inside
                    // the tab header.
                    seasonPanel.Target = SeasonNameReader.Invoke(season);
                    System.Windows.Controls.ItemCollection seasonItems = seasonTabs.Items;
                    System.Windows.Controls.TabItem seasonTab = new System.Windows.Controls.TabItem();
                    seasonTab.Header = (object)TextFormatter.Normalize(ThreeObjectConcatenator.ConcatThree(StringTable.GetString(23372), (object)SeasonNameReader.Invoke(season), StringTable.GetString(6299)));
                    seasonTab.Content = (object)seasonPanel;
                    // Every season tab carries the weather Id, not a season value, so all of them
                    // share one Tag.
                    seasonTab.Tag = (object)weatherId;
                    int seasonIndex = seasonItems.Add((object)seasonTab);
                }
            }
            IconTabItem newTab = new IconTabItem();
            // Header follows the same label, separator, name pattern as regions, using
            // WeatherNameReader for the weather's name.
            newTab.Header = (object)StringJoiner.JoinThreeStrings(TextFormatter.Normalize(StringTable.GetString(67522)), StringTable.GetString(20077), WeatherNameReader.Invoke(weather));
            newTab.Content = (object)seasonTabs;
            TabIconSink.Invoke(newTab, IconTabItem.IconWeather);
            weatherTab = newTab;
            weatherTab.Tag = (object)weather;
            int tabIndex = MainTabs.Items.Add((object)weatherTab);
        }

        /// <summary>
        /// The calendar tab does not depend on any selected object; it always shows a fresh
        /// PlayerListWindow2 under a fixed header.
        /// </summary>
        private void BuildCalendarTab(object item)
        {
            PlayerListWindow2 calendarView = new PlayerListWindow2();
            IconTabItem calendarTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)TextFormatter.Normalize(StringTable.GetString(63517));
            newTab.Content = (object)calendarView;
            TabIconSink.Invoke(newTab, IconTabItem.IconCalendar);
            calendarTab = newTab;
            // With no entity to store, the Tag is a constant from IntConstants.
            calendarTab.Tag = (object)IntConstants.Get(74992);
            int tabIndex = MainTabs.Items.Add((object)calendarTab);
        }

        /// <summary>
        /// Like the calendar, the transfer tab is independent of the item passed in.
        /// </summary>
        private void BuildTransferTab(object item)
        {
            TransferPanel transferPanel = new TransferPanel();
            IconTabItem transferTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)TextFormatter.Normalize(StringTable.GetString(63260));
            newTab.Content = (object)transferPanel;
            TabIconSink.Invoke(newTab, IconTabItem.IconTransfer);
            transferTab = newTab;
            // Its Tag is a different IntConstants value from the calendar's, which gives each
            // fixed tab its own Tag.
            transferTab.Tag = (object)IntConstants.Get(74996);
            MainTabs.Items.Add((object)transferTab);
        }

        /// <summary>
        /// Single-page tab whose header comes from AwardYearText and whose Tag is the Award
        /// object.
        /// </summary>
        private void BuildAwardTab(object item)
        {
            FMRTE_Framework.GameObjects.Award award = AwardTryCast.Cast(item);
            AwardEditor awardEditor = new AwardEditor();
            IconTabItem awardTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)AwardYearText.Invoke(award);
            newTab.Content = (object)awardEditor;
            TabIconSink.Invoke(newTab, IconTabItem.IconAward);
            awardTab = newTab;
            awardTab.Tag = (object)award;
            int tabIndex = MainTabs.Items.Add((object)awardTab);
        }

        /// <summary>
        /// Single-page tab whose header comes from MediaSourceNameReader and whose Tag is the MediaSource
        /// object.
        /// </summary>
        private void BuildMediaSourcesTab(object item)
        {
            FMRTE_Framework.GameObjects.MediaSource mediaSource = MediaSourceCaster.ToMediaSource(item);
            MediaSettingsPage mediaPage = new MediaSettingsPage();
            IconTabItem mediaTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)MediaSourceNameReader.Invoke(mediaSource);
            newTab.Content = (object)mediaPage;
            TabIconSink.Invoke(newTab, IconTabItem.IconMediaSources);
            mediaTab = newTab;
            mediaTab.Tag = (object)mediaSource;
            int tabIndex = MainTabs.Items.Add((object)mediaTab);
        }

        /// <summary>
        /// Single-page tab whose header comes from CityNameReader and whose Tag is the City
        /// object.
        /// </summary>
        private void BuildCityTab(object item)
        {
            FMRTE_Framework.GameObjects.City city = CityCaster.CastTo(item);
            uint cityId = city.Id;
            CityEditorWindow cityEditor = new CityEditorWindow();
            IconTabItem cityTab;
            IconTabItem newTab = new IconTabItem();
            newTab.Header = (object)CityNameReader.Invoke(city);
            newTab.Content = (object)cityEditor;
            TabIconSink.Invoke(newTab, IconTabItem.IconCity);
            cityTab = newTab;
            cityTab.Tag = (object)city;
            int tabIndex = MainTabs.Items.Add((object)cityTab);
        }

        /// <summary>
        /// Always adds the editor page for the agent; the attributes page follows only when the
        /// agent's AgentPersonalityAddress value is above a threshold.
        /// </summary>
        private void BuildStaffTab(object item)
        {
            FMRTE_Framework.GameObjects.Agent agent = AgentCast.Cast(item);
            uint agentId = agent.Id;
            System.Windows.Controls.TabControl staffTabs = new System.Windows.Controls.TabControl();
            staffTabs.Style = tabStyle;
            staffTabs.TabStripPlacement = (System.Windows.Controls.Dock)IntConstants.Get(75008);
            PlayerEditorPage editorPage = new PlayerEditorPage();
            System.Windows.Controls.ItemCollection editorItems = staffTabs.Items;
            IconTabItem staffTab;
            System.Windows.Controls.TabItem tab = new System.Windows.Controls.TabItem();
            tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(67782));
            tab.Content = (object)editorPage;
            tab.Tag = (object)agentId;
            editorItems.Add((object)tab);
            // For example, a AgentPersonalityAddress value of 3 against a threshold of 0 adds the
            // attributes tab, while a value equal to the threshold does not, because the test is
            // strictly greater.
            if (AgentPersonalityAddress.Invoke(agent) > IntConstants.Get(75012)) {
                AttributesWindow attributesWindow = new AttributesWindow();
                attributesWindow.Tag = (object)agentId;
                System.Windows.Controls.ItemCollection attributeItems = staffTabs.Items;
                tab = new System.Windows.Controls.TabItem();
                tab.Header = (object)TextFormatter.Normalize(StringTable.GetString(63843));
                tab.Content = (object)attributesWindow;
                tab.Tag = (object)agentId;
                int attributesIndex = attributeItems.Add((object)tab);
            }
            IconTabItem newTab = new IconTabItem();
            // Outer header comes from AgentFullNameReader, and the outer Tag holds the Agent object, while
            // the sub-tabs hold its Id.
            newTab.Header = (object)AgentFullNameReader.Invoke(agent);
            newTab.Content = (object)staffTabs;
            TabIconSink.Invoke(newTab, IconTabItem.IconStaff);
            staffTab = newTab;
            staffTab.Tag = (object)agent;
            MainTabs.Items.Add((object)staffTab);
        }

        /// <summary>
        /// Like the region tab, this uses FileTabItem with a TabIconRelay icon kind from
        /// IntConstants and a single PersonDetailsPage.
        /// </summary>
        private void BuildOfficialTab(object item)
        {
            FMRTE_Framework.GameObjects.Official official = OfficialCaster.ToOfficial(item);
            uint officialId = official.Id;
            PersonDetailsPage detailsPage = new PersonDetailsPage();
            FileTabItem officialTab;
            FileTabItem newTab = new FileTabItem();
            newTab.Header = (object)OfficialNameReader.Invoke(official);
            newTab.Content = (object)detailsPage;
            // The icon kind is cast from an integer, so the constant must match a
            // FileTabItem.IconKind member for a known icon to appear.
            TabIconRelay.Invoke(newTab, (FileTabItem.IconKind)IntConstants.Get(75016));
            officialTab = newTab;
            officialTab.Tag = (object)official;
            int tabIndex = MainTabs.Items.Add((object)officialTab);
        }
    }
}
