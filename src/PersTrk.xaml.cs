/*
 * Edits one city record. Load fetches the city for the given pointer, fills the nation and index
 * lists, binds four text boxes directly to the city object and records its linked objects on two
 * buttons. Save writes the nation, the list index and any pending region or weather ids back
 * through setter calls. Load must run before Save, because Save reads the city field and the
 * selections Load leaves behind. The two pending ids are fields that Load resets and Save reads.
 */
namespace App2
{
    using System;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Data;
    using FMRTE_Framework.GameObjects;

    /// <summary>
    /// Interaction logic for PersTrk.xaml
    /// </summary>
    internal sealed partial class CityEditorWindow : PageBase
    {
        /// <summary>
        /// Set only by Load, and null until then.
        /// </summary>
        private City city;

        /// <summary>
        /// Region id that Save applies only when it exceeds the threshold in its check; Load
        /// overwrites this starting value every time it runs.
        /// </summary>
        private uint pendingRegionId = (uint)IntConstants.Get(92596);

        /// <summary>
        /// Weather id kept under the same rule as the region id: Load resets it and Save applies it
        /// only above its threshold.
        /// </summary>
        private uint pendingWeatherId = (uint)IntConstants.Get(92600);

        public CityEditorWindow()
        {
            CityEditorWindowInitializer.Invoke(this);
        }

        internal override int TrackingId
        {
            get
            {
                return IntConstants.Get(92460);
            }
        }

        /// <summary>
        /// InitializeLists runs first so the nation box already has its items source and value path
        /// before SelectedValue is set, and the index box already has items before SelectedIndex is
        /// set.
        /// </summary>
        public override void Load(uint ptr)
        {
            InitializeLists();

            city = CityAtAddress.Invoke(ptr);

            // Every exception in this block is caught and discarded, so a failure part way leaves
            // the later controls unset and Load still returns normally.
            try
            {
                // Resetting both ids here keeps a value left from a previously loaded city from
                // being applied by the next Save.
                pendingWeatherId = (uint)IntConstants.Get(92464);
                pendingRegionId = (uint)IntConstants.Get(92468);

                cityNameTextBox.Text = string.Concat(RecordIdAndUriEscaper.Call(city));
                localRegionButton.Content = LocalRegionNameReader.Call(CityLocalRegionReader.Call(city));
                weatherButton.Content = WeatherNameReader.Call(CityWeatherReader.Call(city));
                // Each button keeps the linked object itself in Tag and the text derived from it
                // in Content.
                weatherButton.Tag = CityWeatherReader.Call(city);
                localRegionButton.Tag = CityLocalRegionReader.Call(city);

                // TextBox.Text binds two-way by default, so edits in these boxes reach the city
                // object through the binding, when the UpdateSourceTrigger value allows, and not
                // through Save.
                nameTextBox.DataContext = city;
                nameTextBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(135677)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(92472) });
                descriptionTextBox.DataContext = city;
                descriptionTextBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(135694)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(92476) });
                areaTextBox.DataContext = city;
                areaTextBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(135713)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(92480) });
                populationTextBox.DataContext = city;
                populationTextBox.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(135730)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(92484) });
                languageComboBox.SelectedIndex = (int)RegionIndexGetter.Call(city);
                nationComboBox.SelectedValue = RecordIdAndUriEscaper.Call(CityNationReader.Call(city));
            }
            catch (Exception)
            {
            }
        }

        public override string Save()
        {
            // Writes happen only when the loaded city is the same base object as
            // NoBaseObject.Value; otherwise Save changes nothing and only returns the message
            // string.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(city, NoBaseObject.Value))
            {
                ListViewHelpers.Notify(IntConstants.Get(92488), this);

                CityNationSetter.Call(city, NationCast.ToNation(nationComboBox.SelectedItem));

                //所在行政区
                if ((languageComboBox.SelectedIndex < IntConstants.Get(92492) ? 1 : 0) == IntConstants.Get(92496))
                    CityRegionIndexSetter.Call(city, (sbyte)languageComboBox.SelectedIndex);

                // An id at or below its threshold leaves that link on the city untouched.
                if (pendingRegionId > (uint)IntConstants.Get(92500))
                    CityLocalRegionSetter.Call(city, LocalRegionAtAddress.Invoke(pendingRegionId));

                if (pendingWeatherId > (uint)IntConstants.Get(92504))
                    CityLinkSetter.Call(city, WeatherAtAddress.Invoke(pendingWeatherId));
            }

            // The same string is returned whether or not anything was written.
            return TextFormatter.Normalize(StringTable.Get(135749));
        }

        /// <summary>
        /// Both lists are rebuilt from scratch on every Load, so loading again does not add
        /// duplicate entries.
        /// </summary>
        private void InitializeLists()
        {
            nationComboBox.ItemsSource = NoItemsSource.Items;
            nationComboBox.Items.Clear();
            // Nations are sorted by the key NationAndClubNameReader gives, and ToList fixes that order once
            // for the combo box.
            var nations = GameDatabase.Nations.OrderBy(nation => NationAndClubNameReader.Call(nation)).ToList();

            nationComboBox.ItemsSource = nations;
            nationComboBox.DisplayMemberPath = StringTable.Get(15230);
            nationComboBox.SelectedValuePath = StringTable.Get(6631);

            //行政区
            languageComboBox.Items.Clear();
            for (int i = IntConstants.Get(92508); (i > IntConstants.Get(92516) ? 1 : 0) == IntConstants.Get(92520); i += IntConstants.Get(92512))
                languageComboBox.Items.Add(TextFormatter.Normalize(ThreeObjectConcatenator.ConcatThree(StringTable.Get(135840), i, StringTable.Get(6299))));
        }

        // The link buttons open the linked record (kept in Tag) in a tab of its own; the change
        // buttons pick another one, which save writes.
        private void clkLbl_LocalRegion_Click(object sender, System.Windows.RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(localRegionButton.Tag);
        private void btnChange_LocalRegion_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Region);
            if (picked == null) return;
            pendingRegionId = picked.Value;
            localRegionButton.Tag = LocalRegionAtAddress.Invoke(pendingRegionId);
            localRegionButton.Content = LocalRegionNameReader.Call(LocalRegionAtAddress.Invoke(pendingRegionId));
        }
        private void clkLbl_Weather_Click(object sender, System.Windows.RoutedEventArgs e) => MainWindow4.GetInstance().OpenRecord(weatherButton.Tag);
        private void btnChange_Weather_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uint? picked = SearchWindow.Pick(SearchWindow.ResultKind.Weather);
            if (picked == null) return;
            pendingWeatherId = picked.Value;
            weatherButton.Tag = WeatherAtAddress.Invoke(pendingWeatherId);
            weatherButton.Content = WeatherNameReader.Call(WeatherAtAddress.Invoke(pendingWeatherId));
        }
    }
}
