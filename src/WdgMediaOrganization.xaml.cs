/*
 * Lets the user build, for one playing position at a time, a primary and a secondary list of
 * attribute entries taken from a shared tree, and writes both lists into GeneratorConfig. load
 * rebuilds the tree, fills the position combo and then loads the secondary keywords. The add
 * buttons move the selected tree entry into one list and hide it in the tree, and the remove
 * buttons and the Delete key take entries back out. save replaces the entries stored for
 * _currentPosition with the current contents of both lists and persists the configuration.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Collections.Generic;
using FMRTE_Framework;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace App2
{
	/// <summary>
	/// Interaction logic for WdgMediaOrganization.xaml
	/// </summary>
	internal sealed partial class LineupWindow : PageBase
	{
        /// <summary>
        /// Key under which save stores both lists, so it must name the position whose lists are on
        /// screen when save runs.
        /// </summary>
        EnumPlayerGeneralPositions _currentPosition = EnumPlayerGeneralPositions.CentreBack;
        /// <summary>
        /// reset replaces this with the FMRTE_ContextualButton resource, which becomes null if that
        /// resource is missing or is not a SolidColorBrush.
        /// </summary>
        SolidColorBrush _blueBrush = NoButtonBrush.BoundBrush;

		public LineupWindow() 
		{
			InitializeComponent();
			WindowsManager.GetWindowsManager().TrackView(this);
		}

		/// <summary>
		/// Returns the tracking ID of this page
		/// </summary>
		internal override int TrackId
		{
			get { return IntConstants.Get(107387); }
		}

		/// <summary>
		/// This method loads the data into the user interface
		/// </summary>
        public override void load(uint ptr)
		{
			try
			{
                // The tree is rebuilt before the combo is filled, because setting the combo's
                // SelectedIndex raises SelectionChanged while the page is loading.
                reset(AvailableTree);
                loadRecordingMixPosition();
                loadAdKeywords();
			}
			catch (Exception exc)
			{
                // Any failure is only shown to the user, so the page can stay partly loaded.
                MessageBoxResult dr = MessageBox.Show(exc.Message);
			}
		}

        void loadRecordingMixPosition()
        {
            // Clearing first keeps repeated loads from listing the positions twice.
            PositionCombo.Items.Clear();
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.CentreBack, TextFormatter.Normalize("Centre Back")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.CentreDefensiveMidfield, TextFormatter.Normalize("Centre Defensive Midfield")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.CentreForward, TextFormatter.Normalize("Centre Forward")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.CentreMidfield, TextFormatter.Normalize("Centre Midfield")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.DefensiveWingBack, TextFormatter.Normalize("Defensive Wing Back")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.Goalkeeper, TextFormatter.Normalize("Goalkeeper")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.NOPOSITION, TextFormatter.Normalize("No Position")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.Striker, TextFormatter.Normalize("Striker")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.SupportingForward, TextFormatter.Normalize("Supporting Forward")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.Unknown, TextFormatter.Normalize("Unknown")));
            PositionCombo.Items.Add(new KeyValuePair<EnumPlayerGeneralPositions, string>(EnumPlayerGeneralPositions.WingBack, TextFormatter.Normalize("Wing Back")));

            // Each item is a KeyValuePair, so the combo shows the text while SelectedValue gives
            // the enum position.
            PositionCombo.DisplayMemberPath = "Value";
            PositionCombo.SelectedValuePath ="Key";
            PositionCombo.SelectedIndex = IntConstants.Get(107439);
        }

		void reset(TreeView tree)
		{
			tree.Items.Clear();
			_blueBrush = System.Windows.Application.Current.TryFindResource("FMRTE_ContextualButton") as SolidColorBrush;

			populateRecordingMix(Type.GetTypeFromHandle(GoalKeeperAttributesTypeHandle.GetTypeHandle()), tree);
			populateRecordingMix(Type.GetTypeFromHandle(HiddenAttributesTypeHandle.GetTypeHandle()), tree);
			populateRecordingMix(Type.GetTypeFromHandle(MentalAttributesTypeHandle.GetTypeHandle()), tree);
			populateRecordingMix(Type.GetTypeFromHandle(PersonalityAttributesHandles.GetPersonalityAttributesHandle()), tree);
			populateRecordingMix(Type.GetTypeFromHandle(PhysicalAttributesTypeHandle.GetPhysicalAttributesTypeHandle()), tree);
			populateRecordingMix(Type.GetTypeFromHandle(TechnicalAttributesTypeHandleProvider.GetTypeHandle()), tree);
		}

		/// <summary>
		/// Remove runs before Add, so any existing entry for the position is replaced rather than
		/// added a second time; a false result only means there was no entry yet.
		/// </summary>
		public override string save()
		{
			bool success = GeneratorConfig.SecondaryNamePools.Remove(_currentPosition);
			GeneratorConfig.SecondaryNamePools.Add(_currentPosition, selectedObjects(AdSelectedList));

			success = GeneratorConfig.PrimaryNamePools.Remove(_currentPosition);
			GeneratorConfig.PrimaryNamePools.Add(_currentPosition, selectedObjects(SelectedList));

			// Both pools are persisted together, the secondary one first.
			GeneratorConfig.Save();

			return TextFormatter.Normalize("Data Saved");
		}

		void addToRecordingMix(ListBox listbox, TreeView tree)
		{
			// Only tree entries with a Tag can be moved, since the Tag is what identifies the
			// entry once it is in a list.
			if (tree.SelectedItem != null && (tree.SelectedItem as TreeViewItem).Tag != null)
			{
				// A collapsed entry is already in one of the two lists, and both lists share this
				// tree. For example, adding an entry to the primary list hides it, so pressing the
				// secondary add button with the same selection changes nothing.
				if ((tree.SelectedItem as TreeViewItem).Visibility != System.Windows.Visibility.Collapsed)
				{
					(tree.SelectedItem as TreeViewItem).Visibility = System.Windows.Visibility.Collapsed;

					ListBoxItem item = new ListBoxItem();
					item.Content = (tree.SelectedItem as TreeViewItem).Header;
					// The Tag is carried over unchanged, because Existing matches entries by this
					// exact object.
					item.Tag = (tree.SelectedItem as TreeViewItem).Tag;

					listbox.Items.Add(item);
				}
			}
		}
      

		bool Existing(object match, ListBox listbox)
		{
			foreach (ListBoxItem item in listbox.Items)
			{
				// With object operands == compares references, so only the same Tag object counts
				// as a match. An empty list returns false.
				if (item.Tag == match)
					return true;
			}

			return false;
		}

		private void btnAdd_Click(object sender, RoutedEventArgs e)
		{
			addToRecordingMix(SelectedList, AvailableTree);
		}

		private void btnRemove_Click(object sender, RoutedEventArgs e)
		{
			removeFromWhatsSelected(SelectedList, AvailableTree);
		}

		/// <summary>
		/// Walks the whole tree recursively and makes every entry visible again, which brings back
		/// entries that were hidden when they were added to a list.
		/// </summary>
		void listHandleItemVisibility(ItemCollection items)
		{
			foreach (TreeViewItem item in items)
			{
				item.Visibility = System.Windows.Visibility.Visible;

				if (item.HasItems)
					listHandleItemVisibility(item.Items);
			}
		}

		/// <summary>
		/// One tree entry per attribute group, headed by the group's type name, with one entry per
		/// attribute the group declares; an entry's Tag is the attribute's name, the form the
		/// generator's lists keep.
		/// </summary>
		void populateRecordingMix(Type type, TreeView tree)
		{
			TreeViewItem group = new TreeViewItem();
			group.Header = TextFormatter.Normalize(type.Name);
			foreach (System.Reflection.PropertyInfo property in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
			{
				TreeViewItem entry = new TreeViewItem();
				entry.Header = TextFormatter.Normalize(property.Name);
				entry.Tag = property.Name;
				group.Items.Add(entry);
			}
			tree.Items.Add(group);
		}

		/// <summary>
		/// A new position shows that position's lists: every tree entry comes back, then the
		/// entries kept for the position move into the primary and secondary lists.
		/// </summary>
		private void cmbPositions_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (PositionCombo.SelectedValue == null)
				return;
			_currentPosition = (EnumPlayerGeneralPositions)PositionCombo.SelectedValue;
			listHandleItemVisibility(AvailableTree.Items);
			fillRecordingMix(SelectedList, GeneratorConfig.PrimaryNamePools);
			loadAdKeywords();
		}

		void loadAdKeywords()
		{
			fillRecordingMix(AdSelectedList, GeneratorConfig.SecondaryNamePools);
		}

		/// <summary>
		/// Lists the entries kept for the current position, hiding each in the tree as an add
		/// does.
		/// </summary>
		void fillRecordingMix(ListBox listbox, Dictionary<EnumPlayerGeneralPositions, List<string>> pools)
		{
			listbox.Items.Clear();
			List<string> names;
			if (!pools.TryGetValue(_currentPosition, out names))
				return;
			foreach (TreeViewItem group in AvailableTree.Items)
			{
				foreach (TreeViewItem entry in group.Items)
				{
					if (names.Contains((string)entry.Tag))
					{
						entry.Visibility = System.Windows.Visibility.Collapsed;
						ListBoxItem item = new ListBoxItem();
						item.Content = entry.Header;
						item.Tag = entry.Tag;
						listbox.Items.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// The attribute names a list holds, in its order.
		/// </summary>
		List<string> selectedObjects(ListBox listbox)
		{
			List<string> names = new List<string>();
			foreach (ListBoxItem item in listbox.Items)
				names.Add((string)item.Tag);
			return names;
		}

		/// <summary>
		/// Takes the selected entry out of the list and shows its tree entry again.
		/// </summary>
		void removeFromWhatsSelected(ListBox listbox, TreeView tree)
		{
			ListBoxItem selected = listbox.SelectedItem as ListBoxItem;
			if (selected == null)
				return;
			listbox.Items.Remove(selected);
			foreach (TreeViewItem group in tree.Items)
			{
				foreach (TreeViewItem entry in group.Items)
				{
					if (Equals(entry.Tag, selected.Tag))
						entry.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}

		private void treeAvaiable_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
		}

		private void listSelected_PreviewKeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Delete)
			{
				// Both lists share this handler, so sender decides which list loses its entry, and
				// SelectedList is used when sender is not a ListBox.
				removeFromWhatsSelected(sender as ListBox ?? SelectedList, AvailableTree);
			}
		}

		private void btnAdd_Ad_Click(object sender, RoutedEventArgs e)
		{
			// Takes from the same tree as the primary add, so an entry can be in only one of the
			// two lists.
			addToRecordingMix(AdSelectedList, AvailableTree);
		}

		private void btnRemove_Ad_Click(object sender, RoutedEventArgs e)
		{
			removeFromWhatsSelected(AdSelectedList, AvailableTree);
		}
	}
}
