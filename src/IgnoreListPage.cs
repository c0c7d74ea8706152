/*
 * Runs a settings page with two matching sections, languages and staff entries, each made of a
 * tree of candidates and an ordered list box of hidden entries. LoadSettings fills both trees,
 * sets the on/off check box from the configuration, then restores the saved lists. AddToIgnoreList
 * moves a tree node into a list by collapsing the node and adding a ListBoxItem that carries the
 * node's Header and Tag, so the tree and the list share those Tag objects. The up/down handlers
 * reorder a list in place, and the remove buttons and the Delete key call RemoveFromIgnoreList.
 * SaveSettings writes both lists in their current order, plus the flag, back to the configuration,
 * and ReadLanguageInfo separately parses a language XML file into a LanguageInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Xml;

namespace App2
{
    internal sealed partial class IgnoreListPage : PageBase
    {
        /// <summary>
        /// Readonly and exposed through LangCollection, so anything bound to it keeps the same
        /// instance while its items change.
        /// </summary>
        private readonly ObservableCollection<LanguageInfo> langCollection = new ObservableCollection<LanguageInfo>();

        public IgnoreListPage()
        {
            IgnoreListPageInitializer.Initialize(this);
        }

        public ObservableCollection<LanguageInfo> LangCollection
        {
            get { return this.langCollection; }
        }

        /// <summary>
        /// Holds the value attributes read from a language file; FileName is always set, and any
        /// element the file lacks leaves its property null.
        /// </summary>
        public sealed class LanguageInfo
        {
            public string LangName { get; set; }
            public string Author { get; set; }
            public string Version { get; set; }
            public string Contact { get; set; }
            public string Description { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>
        /// Finds the first LangDef element, then reads every later element to the end of the
        /// document and takes the value attribute of the LangName, Author, Version, Description and
        /// Contact elements. For example, &lt;LangDef&gt;&lt;LangName
        /// value="X"/&gt;&lt;/LangDef&gt; yields LangName "X" and null for the rest.
        /// </summary>
        LanguageInfo ReadLanguageInfo(string fileName)
        {
            LanguageInfo info = new LanguageInfo();
            info.FileName = fileName;
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(fileName);
                // A null resolver keeps the reader from fetching external resources such as DTD
                // references.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (StringEqualityComparer.AreStringsEqual(reader.Name, "LangDef"))
                            {
                                // The inner loop runs to the end of the document, not just to the
                                // end of LangDef, so a later element with one of these names
                                // overwrites an earlier value.
                                while (reader.Read())
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            if (StringEqualityComparer.AreStringsEqual(reader.Name, "LangName"))
                                            {
                                                // GetAttribute returns null when the element has no
                                                // value attribute.
                                                info.LangName = reader.GetAttribute("value");
                                            }
                                            else if (StringEqualityComparer.AreStringsEqual(reader.Name, "Author"))
                                            {
                                                info.Author = reader.GetAttribute("value");
                                            }
                                            else if (StringEqualityComparer.AreStringsEqual(reader.Name, "Version"))
                                            {
                                                info.Version = reader.GetAttribute("value");
                                            }
                                            else if (StringEqualityComparer.AreStringsEqual(reader.Name, "Description"))
                                            {
                                                info.Description = reader.GetAttribute("value");
                                            }
                                            else if (StringEqualityComparer.AreStringsEqual(reader.Name, "Contact"))
                                            {
                                                info.Contact = reader.GetAttribute("value");
                                            }
                                            break;
                                    }
                                }
                                // Returning inside the outer loop means only the first LangDef is
                                // ever used.
                                return info;
                            }
                            break;
                    }
                }
                // Reached only when the document contains no LangDef element.
                return null;
            }
            catch (Exception ex)
            {
                // Any file or XML error is shown to the user and turns into a null result, so
                // callers must handle null.
                MessageBoxResult result = System.Windows.MessageBox.Show(ex.Message);
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

        internal override int TrackingId
        {
            get { return IntConstants.Get(88044); }
        }

        /// <summary>
        /// The trees are filled before LoadSelections because RestoreIgnoreList receives them; an
        /// exception at any step skips the remaining steps and shows its message.
        /// </summary>
        public override void LoadSettings(uint ptr)
        {
            try
            {

                PopulateLanguageTree();
                PopulateStaffTree();
                EnableCheckBox.IsChecked = IgnoreListEnabledReader.Invoke(AppPaths.Configuration);
                LoadSelections();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each call pairs a stored list with the list box and tree of the same section.
        /// </summary>
        private void LoadSelections()
        {
            RestoreIgnoreList(IgnoredLanguagesReader.Invoke(AppPaths.Configuration), SelectedList, AvailableTree);
            RestoreIgnoreList(IgnoredStaffReader.Invoke(AppPaths.Configuration), StaffSelectedList, StaffAvailableTree);
        }

        /// <summary>
        /// Compares with reference equality on object, so only the very same Tag instance matches,
        /// and it looks only at the language list.
        /// </summary>
        bool IsInSelectedList(object tag)
        {
            foreach (ListBoxItem item in SelectedList.Items)
            {
                if (item.Tag == tag)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the language list, then the staff list, then the flag only when the check box has
        /// a definite value (a null three-state value is skipped), then calls
        /// StateHolderHundredSeven on the configuration.
        /// </summary>
        public override string SaveSettings()
        {
            ConfigIgnoredLanguagesSetter.Invoke(AppPaths.Configuration, BuildIgnoreList(SelectedList));
            IgnoredStaffSetter.Invoke(AppPaths.Configuration, BuildIgnoreList(StaffSelectedList));
            if (EnableCheckBox.IsChecked.HasValue) IgnoreListEnabledSetter.Invoke(AppPaths.Configuration, EnableCheckBox.IsChecked.Value);
            StateHolderHundredSeven.Invoke(AppPaths.Configuration);
            return TextFormatter.Normalize("ELMConfigurator.EFMPlugins.ELM.Dialogs.WpfHideStaffAndLanguages.dll");
        }

        /// <summary>
        /// Acts only on a selected node that has a non-null Tag and is still visible, so a node
        /// already moved into the list cannot be added twice. The node is collapsed rather than
        /// removed from the tree.
        /// </summary>
        private void AddToIgnoreList(TreeView tree, ListBox list)
        {
            if (tree.SelectedItem != null && TreeViewItemCaster.ToTreeViewItem(tree.SelectedItem).Tag != null && TreeViewItemCaster.ToTreeViewItem(tree.SelectedItem).Visibility == System.Windows.Visibility.Visible)
            {
                TreeViewItemCaster.ToTreeViewItem(tree.SelectedItem).Visibility = System.Windows.Visibility.Collapsed;
                ListBoxItem newItem = new ListBoxItem();
                newItem.Content = TreeViewItemCaster.ToTreeViewItem(tree.SelectedItem).Header;
                newItem.Tag = TreeViewItemCaster.ToTreeViewItem(tree.SelectedItem).Tag;
                // New entries always go to the end of the list; the user reorders them with the
                // up/down buttons.
                int index = list.Items.Add(newItem);
            }
        }
        private void btnAddToIgnoreList_click(object sender, RoutedEventArgs e)
        {

            AddToIgnoreList(AvailableTree, SelectedList);
        }
        private void btnRemoveFromIgnoreList_click(object sender, RoutedEventArgs e)
        {
            RemoveFromIgnoreList(AvailableTree, SelectedList);
        }

        /// <summary>
        /// Preview double-click anywhere in the tree adds whichever node is currently selected,
        /// just like the Add button.
        /// </summary>
        private void treeAvaiable_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AddToIgnoreList(AvailableTree, SelectedList);
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so only indexes above 0 move. For example,
        /// index 2 is removed and inserted at 1, then reselected so the moved entry stays
        /// highlighted and scrolled into view.
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedList.SelectedIndex != 0 && SelectedList.SelectedIndex > 0)
            {
                object d = SelectedList.SelectedItem;
                int i = SelectedList.SelectedIndex;
                SelectedList.Items.RemoveAt(i);
                SelectedList.Items.Insert(i - 1, d);
                SelectedList.SelectedIndex = i - 1;
                SelectedList.ScrollIntoView(SelectedList.SelectedItem);
            }
            // Keyboard focus is returned to the list so a following Delete key press reaches
            // listSelected_PreviewKeyUp.
            SelectedList.Focus();
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            // Moves only when the index lies between 0 and Count minus 2; with three items, index
            // 1 moves to 2, while index 2 and index -1 are left alone.
            if (SelectedList.SelectedIndex != SelectedList.Items.Count - 1 && SelectedList.SelectedIndex >= 0)
            {
                object d = SelectedList.SelectedItem;
                int i = SelectedList.SelectedIndex;
                SelectedList.Items.RemoveAt(i);
                SelectedList.Items.Insert(i + 1, d);
                SelectedList.SelectedIndex = i + 1;
                SelectedList.ScrollIntoView(SelectedList.SelectedItem);
            }
            SelectedList.Focus();
        }

        /// <summary>
        /// Handled on key release; every key except Delete is ignored.
        /// </summary>
        private void listSelected_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Delete:
                    RemoveFromIgnoreList(AvailableTree, SelectedList);
                    break;
            }
        }

        /// <summary>
        /// The staff handlers mirror the language ones but work on StaffAvailableTree and
        /// StaffSelectedList.
        /// </summary>
        private void btnStaffAddToIgnoreList_Click(object sender, RoutedEventArgs e)
        {

            AddToIgnoreList(StaffAvailableTree, StaffSelectedList);
        }
        private void btnStaffRemoveFromIgnoreList_click(object sender, RoutedEventArgs e)
        {
            RemoveFromIgnoreList(StaffAvailableTree, StaffSelectedList);
        }

        private void treeStaffAvaiable_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AddToIgnoreList(StaffAvailableTree, StaffSelectedList);
        }

        private void btnStaffDown_Click(object sender, RoutedEventArgs e)
        {
            // Same bounds as btnDown_Click, applied to the staff list.
            if (StaffSelectedList.SelectedIndex != StaffSelectedList.Items.Count - 1 && StaffSelectedList.SelectedIndex >= 0)
            {
                object d = StaffSelectedList.SelectedItem;
                int i = StaffSelectedList.SelectedIndex;
                StaffSelectedList.Items.RemoveAt(i);
                StaffSelectedList.Items.Insert(i + 1, d);
                StaffSelectedList.SelectedIndex = i + 1;
                StaffSelectedList.ScrollIntoView(StaffSelectedList.SelectedItem);
            }
            StaffSelectedList.Focus();
        }

        private void btnStaffUp_Click(object sender, RoutedEventArgs e)
        {
            // Same bounds as btnUp_Click, applied to the staff list.
            if (StaffSelectedList.SelectedIndex != 0 && StaffSelectedList.SelectedIndex > 0)
            {
                object d = StaffSelectedList.SelectedItem;
                int i = StaffSelectedList.SelectedIndex;
                StaffSelectedList.Items.RemoveAt(i);
                StaffSelectedList.Items.Insert(i - 1, d);
                StaffSelectedList.SelectedIndex = i - 1;
                StaffSelectedList.ScrollIntoView(StaffSelectedList.SelectedItem);
            }
            StaffSelectedList.Focus();
        }

        /// <summary>
        /// Delete removes the selected staff entry, as the staff remove button does.
        /// </summary>
        private void listStaffSelected_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Delete:
                    RemoveFromIgnoreList(StaffAvailableTree, StaffSelectedList);
                    break;
            }
        }
    }
}
