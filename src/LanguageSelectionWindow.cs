/*
 * Lets the user pick languages from a tree of available ones and arrange them in an ordered list.
 * LoadAll fills both sides through LoadAvailableLanguages and LoadSelectedLanguages, while
 * ReadLanguageInfo turns one XML file into a LanguageInfo holding its details. Adding a language
 * hides its tree item and appends a ListBoxItem that carries the same Tag. Together, the tree's
 * visibility and the list's contents track which languages are chosen, and ContainsLanguage
 * matches on that Tag. The up and down buttons reorder the list in place, and the control fields
 * stay null until Connect assigns them while the markup loads.
 */
#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class LanguageSelectionWindow : PageBase, global::System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Set by Connect for id 1 to the page object itself, as loaded from the markup.
        /// </summary>
        internal LanguageSelectionWindow RootWindow;
        
        internal System.Windows.Controls.GroupBox LanguageGroup;
        
        internal System.Windows.Controls.Label HeaderLabel;
        
        internal System.Windows.Controls.Label DescriptionLabel;
        
        internal System.Windows.Controls.ListBox SelectedLanguages;
        
        internal System.Windows.Controls.Button MoveUpButton;
        
        internal System.Windows.Controls.Button MoveDownButton;
        
        internal System.Windows.Controls.TreeView AvailableTree;
        
        internal System.Windows.Controls.Button AddButton;
        
        internal System.Windows.Controls.Button RemoveButton;
        
        /// <summary>
        /// Guards InitializeComponent so the markup is loaded at most once; Connect also sets it
        /// when it gets an id it does not recognise.
        /// </summary>
        private bool isInitialized;
        
        /// <summary>
        /// Readonly, so LangCollection always returns this same instance; as an
        /// ObservableCollection, its additions and removals raise change notifications to anything
        /// bound to it.
        /// </summary>
        private readonly global::System.Collections.ObjectModel.ObservableCollection<global::App2.LanguageSelectionWindow.LanguageInfo> languageCollection = new global::System.Collections.ObjectModel.ObservableCollection<global::App2.LanguageSelectionWindow.LanguageInfo>();
        
        public LanguageSelectionWindow() {
            WindowInitializer.Initialize(this);
        }
        
        public global::System.Collections.ObjectModel.ObservableCollection<global::App2.LanguageSelectionWindow.LanguageInfo> LangCollection {
            get {
                return this.languageCollection;
            }
        }
        
        /// <summary>
        /// Builds a LanguageInfo from one XML file by scanning for a starting element and then
        /// reading one attribute from each recognised element after it; returns null when that
        /// element is absent or reading fails.
        /// </summary>
        private global::App2.LanguageSelectionWindow.LanguageInfo ReadLanguageInfo(string filePath) {
            global::App2.LanguageSelectionWindow.LanguageInfo info = new global::App2.LanguageSelectionWindow.LanguageInfo();
            LanguageInfoFileNameSetter.Set(info, filePath);
            try {
                global::System.Xml.XmlTextReader reader = new global::System.Xml.XmlTextReader(filePath);
                // With no resolver, references in the file to external entities or DTDs are not
                // fetched.
                reader.XmlResolver = null;
                while (reader.Read()) {
                    global::System.Xml.XmlNodeType nodeType = reader.NodeType;
                    if (nodeType == global::System.Xml.XmlNodeType.Element) {
                        // Everything before the first element with this name is skipped; once it
                        // is found, the inner loop takes over and the method returns info whatever
                        // follows.
                        if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(108414))) {
                            // This loop runs to the end of the document, not just to the close of
                            // the matched element, so matching child names anywhere after it are
                            // read; names not listed are ignored.
                            while (reader.Read()) {
                                global::System.Xml.XmlNodeType childType = reader.NodeType;
                                if (childType == global::System.Xml.XmlNodeType.Element) {
                                    if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(108431))) {
                                        // Each of the five recognised elements gives the value of
                                        // the same attribute, passed with info to its own Set
                                        // call; a missing attribute gives null from GetAttribute.
                                        LanguageInfoAuthorSetter.Set(info, reader.GetAttribute(StringTable.Get(15230)));
                                    }
                                    else if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(50803))) {
                                        LanguageVersionSetter.Set(info, reader.GetAttribute(StringTable.Get(15230)));
                                    }
                                    else if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(108452))) {
                                        LanguageInfoContactSetter.Set(info, reader.GetAttribute(StringTable.Get(15230)));
                                    }
                                    else if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(108467))) {
                                        LanguageInfoNameSetter.Set(info, reader.GetAttribute(StringTable.Get(15230)));
                                    }
                                    else if (StringEqualityComparer.AreStringsEqual(reader.Name, StringTable.Get(108484))) {
                                        LanguageDescriptionSetter.Set(info, reader.GetAttribute(StringTable.Get(15230)));
                                    }
                                }
                            }
                            return info;
                        }
                    }
                }
                // Reached when the document has no element with the expected name, so callers must
                // handle null.
                return null;
            }
            catch (global::System.Exception ex) {
                // A read or parse error, such as a missing file or malformed XML, is shown to the
                // user and also yields null rather than a partly filled info.
                global::System.Windows.MessageBoxResult result = global::System.Windows.MessageBox.Show(ex.Message);
                return null;
            }
        }

        internal override int ResourceKey {
            get {
                return IntConstants.Get(104743);
            }
        }

        /// <summary>
        /// Available languages load first; if that throws, the selected list is not loaded, and any
        /// error is shown in a message box instead of propagating.
        /// </summary>
        public override void LoadAll(uint ptr) {
            try {
                LoadAvailableLanguages();

                LoadSelectedLanguages();
            }
            catch (global::System.Exception e) {
                global::System.Windows.MessageBoxResult f = global::System.Windows.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Compares with ==, which on object operands is reference equality, so a match needs the
        /// very Tag object stored by AddSelectedLanguage, not an equal copy. Every item is cast to
        /// ListBoxItem, so any other item type throws InvalidCastException.
        /// </summary>
        private bool ContainsLanguage(object tag) {
            global::System.Collections.IEnumerator enumerator = ((global::System.Collections.IEnumerable)(this.SelectedLanguages.Items)).GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    global::System.Windows.Controls.ListBoxItem listItem = ((global::System.Windows.Controls.ListBoxItem)(enumerator.Current));
                    if ((listItem.Tag == tag)) {
                        return true;
                    }
                }
            }
            finally {
                // Disposes the enumerator if it supports it, as a foreach loop would.
                global::System.IDisposable disposable = enumerator as global::System.IDisposable;
                disposable?.Dispose();
            }
            return false;
        }

        private void btnUp_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            // The > 0 test already excludes -1 and the top item. Example: selected index 2 is
            // removed, reinserted at 1, and index 1 is selected again.
            if (((this.SelectedLanguages.SelectedIndex != -1) 
                        && (this.SelectedLanguages.SelectedIndex > 0))) {
                object item = this.SelectedLanguages.SelectedItem;
                int tcindex = this.SelectedLanguages.SelectedIndex;
                // Removing first and then inserting at index - 1 places the item directly above
                // its former upper neighbour; the removal drops the selection, which is why it is
                // set again below.
                this.SelectedLanguages.Items.RemoveAt(tcindex);
                this.SelectedLanguages.Items.Insert((tcindex - 1), item);
                this.SelectedLanguages.SelectedIndex = (tcindex - 1);
                this.SelectedLanguages.ScrollIntoView(this.SelectedLanguages.SelectedItem);
            }
            // Focus goes back to the list even when nothing moved, so key handling such as Delete
            // keeps working there.
            bool result = this.SelectedLanguages.Focus();
        }

        private void btnDown_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            // Blocks a move when nothing is selected or the last item is. Example with four items
            // and index 1: removal leaves three, insertion at 2 puts the item after its old lower
            // neighbour, and index 2 is selected again.
            if (((this.SelectedLanguages.SelectedIndex != -1) 
                        && (this.SelectedLanguages.SelectedIndex != (this.SelectedLanguages.Items.Count - 1)))) {
                object item = this.SelectedLanguages.SelectedItem;
                int tcindex = this.SelectedLanguages.SelectedIndex;
                this.SelectedLanguages.Items.RemoveAt(tcindex);
                this.SelectedLanguages.Items.Insert((tcindex + 1), item);
                this.SelectedLanguages.SelectedIndex = (tcindex + 1);
                this.SelectedLanguages.ScrollIntoView(this.SelectedLanguages.SelectedItem);
            }
            this.SelectedLanguages.Focus();
        }

        private void btnAdd_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            this.AddSelectedLanguage();
        }

        /// <summary>
        /// Copies the tree's selected item into the list: the new ListBoxItem takes its Header as
        /// content and its Tag, and the tree item is collapsed instead of removed.
        /// </summary>
        private void AddSelectedLanguage() {
            // Nothing happens without a selected tree item or when that item has a null Tag;
            // SelectedItem is cast to TreeViewItem, so any other item type throws.
            if (((this.AvailableTree.SelectedItem != null) 
                        && (((global::System.Windows.Controls.TreeViewItem)(this.AvailableTree.SelectedItem)).Tag != null))) {
            }
            else {
                return;
            }
            // A collapsed item has already been added, so this check stops the same language being
            // appended twice, for example by a double-click after Add.
            if ((((global::System.Windows.Controls.TreeViewItem)(this.AvailableTree.SelectedItem)).Visibility == global::System.Windows.Visibility.Visible)) {
                ((global::System.Windows.Controls.TreeViewItem)(this.AvailableTree.SelectedItem)).Visibility = global::System.Windows.Visibility.Collapsed;
                global::System.Windows.Controls.ListBoxItem listItem = new global::System.Windows.Controls.ListBoxItem();
                listItem.Content = ((global::System.Windows.Controls.TreeViewItem)(this.AvailableTree.SelectedItem)).Header;
                listItem.Tag = ((global::System.Windows.Controls.TreeViewItem)(this.AvailableTree.SelectedItem)).Tag;
                // New entries always go to the end of the list; the user reorders them with the up
                // and down buttons.
                int index = this.SelectedLanguages.Items.Add(listItem);
            }
        }

        private void btnRemove_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            this.RemoveSelectedLanguage();
        }

        /// <summary>
        /// Undoes AddSelectedLanguage: the selected list item goes and the tree item carrying the
        /// same Tag is shown again.
        /// </summary>
        private void RemoveSelectedLanguage() {
            global::System.Windows.Controls.ListBoxItem listItem = this.SelectedLanguages.SelectedItem as global::System.Windows.Controls.ListBoxItem;
            if (listItem == null) {
                return;
            }
            this.SelectedLanguages.Items.Remove(listItem);
            foreach (global::System.Windows.Controls.TreeViewItem treeItem in this.AvailableTree.Items) {
                if (treeItem.Tag == listItem.Tag) {
                    treeItem.Visibility = global::System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// One tree item per language file in the languages folder (the folder the settings page
        /// names), showing its name and carrying its details as Tag.
        /// </summary>
        private void LoadAvailableLanguages() {
            this.AvailableTree.Items.Clear();
            this.SelectedLanguages.Items.Clear();
            this.languageCollection.Clear();
            foreach (global::App2.LanguageSelectionWindow.LanguageInfo info in global::App2.SettingsWindow.ReadLanguageFiles<global::App2.LanguageSelectionWindow.LanguageInfo>(this.ReadLanguageInfo)) {
                this.languageCollection.Add(info);
                global::System.Windows.Controls.TreeViewItem treeItem = new global::System.Windows.Controls.TreeViewItem();
                treeItem.Header = info.LangName;
                treeItem.Tag = info;
                this.AvailableTree.Items.Add(treeItem);
            }
        }

        /// <summary>
        /// The language the configuration names is moved into the list, as Add would move it.
        /// </summary>
        private void LoadSelectedLanguages() {
            foreach (global::System.Windows.Controls.TreeViewItem treeItem in this.AvailableTree.Items) {
                if (global::System.IO.Path.GetFileName(((global::App2.LanguageSelectionWindow.LanguageInfo)(treeItem.Tag)).FileName) == ConfigLanguageReader.Invoke(AppPaths.Configuration)) {
                    treeItem.IsSelected = true;
                    this.AddSelectedLanguage();
                }
            }
        }

        /// <summary>
        /// As a preview event, this tunnels before the tree handles the double-click itself, and it
        /// adds whatever item is selected at that moment.
        /// </summary>
        private void treeAvaiable_PreviewMouseDoubleClick(object sender, global::System.Windows.Input.MouseButtonEventArgs e) {
            this.AddSelectedLanguage();
        }

        private void listSelected_PreviewKeyUp(object sender, global::System.Windows.Input.KeyEventArgs e) {
            // Acts on key release, so holding Delete removes one entry per release.
            if ((e.Key == global::System.Windows.Input.Key.Delete)) {
                this.RemoveSelectedLanguage();
            }
        }

        /// <summary>
        /// Guarded by isInitialized, so the markup is loaded only once; LoadComponent parses it and
        /// calls Connect for each element that needs a field or handler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (this.isInitialized) {
                return;
            }
            this.isInitialized = true;
            global::System.Uri resourceLocater = new global::System.Uri(StringTable.Get(160797), global::System.UriKind.Relative);
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal global::System.Delegate CreateEventHandler(global::System.Type delegateType, string handler) {
            // Binds the instance method named by handler on this page to the given delegate type;
            // CreateDelegate throws if no method with that name and a matching signature exists.
            return global::System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            int id = connectionId;
            // Each id maps one markup element to its field and, for the interactive controls,
            // attaches its handler; known ids return at once, so only an unrecognised id reaches
            // the last line.
            switch (id) {
            case 1:
            this.RootWindow = ((global::App2.LanguageSelectionWindow)(target));
            return;
            case 2:
            this.LanguageGroup = ((global::System.Windows.Controls.GroupBox)(target));
            return;
            case 3:
            this.HeaderLabel = ((global::System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.DescriptionLabel = ((global::System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.SelectedLanguages = ((global::System.Windows.Controls.ListBox)(target));
            this.SelectedLanguages.PreviewKeyUp += new global::System.Windows.Input.KeyEventHandler(this.listSelected_PreviewKeyUp);
            return;
            case 6:
            this.MoveUpButton = ((global::System.Windows.Controls.Button)(target));
            this.MoveUpButton.Click += new global::System.Windows.RoutedEventHandler(this.btnUp_Click);
            return;
            case 7:
            this.MoveDownButton = ((global::System.Windows.Controls.Button)(target));
            this.MoveDownButton.Click += new global::System.Windows.RoutedEventHandler(this.btnDown_Click);
            return;
            case 8:
            this.AvailableTree = ((global::System.Windows.Controls.TreeView)(target));
            this.AvailableTree.PreviewMouseDoubleClick += new global::System.Windows.Input.MouseButtonEventHandler(this.treeAvaiable_PreviewMouseDoubleClick);
            return;
            case 9:
            this.AddButton = ((global::System.Windows.Controls.Button)(target));
            this.AddButton.Click += new global::System.Windows.RoutedEventHandler(this.btnAdd_Click);
            return;
            case 10:
            this.RemoveButton = ((global::System.Windows.Controls.Button)(target));
            this.RemoveButton.Click += new global::System.Windows.RoutedEventHandler(this.btnRemove_Click);
            return;
            }
            this.isInitialized = true;
        }
        
        /// <summary>
        /// Plain holder for one language file's details; all six strings start as null and stay
        /// null unless something assigns them.
        /// </summary>
        public sealed class LanguageInfo {
            
            /// <summary>
            /// Hidden from debugger views, so only the public properties appear when an instance is
            /// inspected.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string langName;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string author;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string version;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string contact;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string description;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private string fileName;
            
            public LanguageInfo() {
            }
            
            public string LangName {
                get {
                    return this.langName;
                }
                set {
                    this.langName = value;
                }
            }
            
            public string Author {
                get {
                    return this.author;
                }
                set {
                    this.author = value;
                }
            }
            
            public string Version {
                get {
                    return this.version;
                }
                set {
                    this.version = value;
                }
            }
            
            public string Contact {
                get {
                    return this.contact;
                }
                set {
                    this.contact = value;
                }
            }
            
            public string Description {
                get {
                    return this.description;
                }
                set {
                    this.description = value;
                }
            }
            
            public string FileName {
                get {
                    return this.fileName;
                }
                set {
                    this.fileName = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
