/*
 * Edits one media source object from the running game. Load first rebuilds the three enum
 * dropdowns, then fetches the object for a given pointer into serverState and copies its ID, name,
 * path, period, scope, style and two linked collections into the controls. Save reads serverState
 * again and writes the three dropdown choices back through separate setters. Save does this only
 * when that object matches the one in NoBaseObject.Value. The generated connector methods bind
 * the named controls from the XAML and attach the linked-source button handler.
 */
namespace App2 {
    
    internal sealed partial class MediaSettingsPage : PageBase, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        /// <summary>
        /// The object being edited. Load sets it and Save reads it. It stays null until
        /// MediaSourceAtAddress.Call returns during a Load, and it keeps its previous value if that call throws.
        /// </summary>
        private FMRTE_Framework.GameObjects.MediaSource serverState;
        
        internal System.Windows.Controls.GroupBox GeneralGroupBox;
        
        internal System.Windows.Controls.Label TitleLabel;
        
        internal System.Windows.Controls.Label SourceLabel;
        
        internal System.Windows.Controls.Label ScopeLabel;
        
        internal System.Windows.Controls.TextBox IdTextBox;
        
        internal System.Windows.Controls.TextBox NameTextBox;
        
        internal System.Windows.Controls.TextBox PathTextBox;
        
        internal System.Windows.Controls.ComboBox PeriodComboBox;
        
        internal System.Windows.Controls.ComboBox ScopeComboBox;
        
        internal System.Windows.Controls.ComboBox StyleComboBox;
        
        internal System.Windows.Controls.GroupBox SourcesGroupBox;
        
        internal System.Windows.Controls.ListBox SourcesListBox;
        
        internal System.Windows.Controls.GroupBox ItemsGroupBox;
        
        internal System.Windows.Controls.ListBox ItemsListBox;
        
        private bool isInitialized;
        
        public MediaSettingsPage() {
            MediaSettingsPageInitializer.Call(this);
        }
        
        internal override int TrackId {
            get {
                return IntConstants.Get(86676);
            }
        }
        
        public override void Load(uint ptr) {
            // Runs before the try block so the dropdowns already hold their items when the
            // SelectedValue assignments below look for a matching entry.
            FillComboBoxes();
            try {
                // Any exception from here to the list bindings is shown in a message box and not
                // rethrown. Controls set before the failing step keep their new values; the rest
                // keep whatever they showed before.
                this.serverState = MediaSourceAtAddress.Call(ptr);
                this.IdTextBox.Text = MediaSourceIdValueReader.Invoke(serverState).ToString();
                this.NameTextBox.Text = MediaSourceNameReader.Invoke(serverState).ToString();
                this.PathTextBox.Text = MediaSourcePathReader.Invoke(serverState).ToString();
                // The SelectedValue assignments can only find a matching item if
                // SelectedValuePath, set in FillComboBoxes, resolves to the enum half of each
                // KeyValuePair.
                this.StyleComboBox.SelectedValue = MediaStyleReader.Invoke(serverState);
                this.PeriodComboBox.SelectedValue = MediaSourcePeriodReader.Invoke(serverState);
                this.ScopeComboBox.SelectedValue = MediaScopeReader.Invoke(serverState);
                // The result is cast to IEnumerable. A null result clears the list, and a
                // non-enumerable object throws InvalidCastException into the catch below.
                this.SourcesListBox.ItemsSource = (System.Collections.IEnumerable)LinkedMediaSourcesReader.Invoke(serverState);
                this.ItemsListBox.ItemsSource = (System.Collections.IEnumerable)MediaSourceItems.Invoke(serverState);
            }
            catch (System.Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        
        public override string Save() {
            // Nothing is written unless serverState is the same base object as
            // NoBaseObject.Value. In every case the method still returns the normalized table
            // string at the end.
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.serverState, NoBaseObject.Value)) {
                ListViewHelpers.Run(IntConstants.Get(86680), this);
                // Each setter runs only when the comparison of SelectedIndex against the looked-up
                // bound gives the expected flag. The cast to the enum works only when
                // SelectedValue holds the enum part of a pair built in FillComboBoxes.
                if ((((this.StyleComboBox.SelectedIndex < IntConstants.Get(86684)) ? 1 : 0) == IntConstants.Get(86688))) {
                    MediaSourceStyleSetter.Invoke(this.serverState, ((FMRTE_Framework.GameObjects.MediaStyle)(this.StyleComboBox.SelectedValue)));
                }
                if ((((this.ScopeComboBox.SelectedIndex < IntConstants.Get(86692)) ? 1 : 0) == IntConstants.Get(86696))) {
                    MediaSourceScopeSetter.Invoke(this.serverState, ((FMRTE_Framework.GameObjects.MediaScope)(this.ScopeComboBox.SelectedValue)));
                }
                if ((((this.PeriodComboBox.SelectedIndex < IntConstants.Get(86700)) ? 1 : 0) == IntConstants.Get(86704))) {
                    MediaSourcePeriodSetter.Invoke(this.serverState, ((FMRTE_Framework.GameObjects.MediaPeriod)(this.PeriodComboBox.SelectedValue)));
                }
            }
            // This is the same return value whether or not anything was written.
            return TextFormatter.Normalize(StringTable.Get(119285));
        }
        
        /// <summary>
        /// Builds the same shape for all three dropdowns. Each one is cleared first, so repeated
        /// Load calls do not pile up duplicate items. Each enum value becomes a KeyValuePair of the
        /// value and a caption. The caption comes from TextFormatter.Normalize, given a key and the
        /// upper-cased value name. The key joins a per-dropdown table string, the value name and a
        /// shared suffix string; for a value named X, the key is prefix + "X" + suffix. Items
        /// appear in the order Enum.GetValues returns them.
        /// </summary>
        private void FillComboBoxes() {
            this.PeriodComboBox.Items.Clear();
            foreach (FMRTE_Framework.GameObjects.MediaPeriod rn in System.Enum.GetValues(typeof(FMRTE_Framework.GameObjects.MediaPeriod))) {
                this.PeriodComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.MediaPeriod, string>(rn, TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.Get(119368), rn.ToString(), StringTable.Get(6299)), rn.ToString().ToUpper())));
            }
            // Display and value paths come from the same two table strings for all three
            // dropdowns, so all three read the pairs the same way.
            this.PeriodComboBox.DisplayMemberPath = StringTable.Get(3655);
            this.PeriodComboBox.SelectedValuePath = StringTable.Get(55887);
            this.ScopeComboBox.Items.Clear();
            foreach (FMRTE_Framework.GameObjects.MediaScope rn in System.Enum.GetValues(typeof(FMRTE_Framework.GameObjects.MediaScope))) {
                this.ScopeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.MediaScope, string>(rn, TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.Get(119431), rn.ToString(), StringTable.Get(6299)), rn.ToString().ToUpper())));
            }
            this.ScopeComboBox.DisplayMemberPath = StringTable.Get(3655);
            this.ScopeComboBox.SelectedValuePath = StringTable.Get(55887);
            this.StyleComboBox.Items.Clear();
            foreach (FMRTE_Framework.GameObjects.MediaStyle rn in System.Enum.GetValues(typeof(FMRTE_Framework.GameObjects.MediaStyle))) {
                this.StyleComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.MediaStyle, string>(rn, TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.Get(119492), rn.ToString(), StringTable.Get(6299)), rn.ToString().ToUpper())));
            }
            this.StyleComboBox.DisplayMemberPath = StringTable.Get(3655);
            this.StyleComboBox.SelectedValuePath = StringTable.Get(55887);
        }
        
        /// <summary>
        /// A linked source's button, made from the sources list's item template, loads that
        /// source into this page.
        /// </summary>
        private void linkedMediaSource_Click(object sender, System.Windows.RoutedEventArgs e) {
            load(((FMRTE_Framework.GameObjects.MediaSource)((System.Windows.FrameworkElement)sender).DataContext).Address);
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (isInitialized) {
                return;
            }
            isInitialized = IntConstants.Get(86716) != 0;
            System.Uri resourceLocater = new System.Uri(StringTable.Get(119553), System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        /// <summary>
        /// Builds a delegate bound to this page for the named handler method.
        /// Delegate.CreateDelegate throws if no method with that name matches the delegate type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal System.Delegate CreateEventHandler(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            // The connection ID minus a looked-up base picks the field. Offsets 0 to 13 map in
            // order to the group boxes, labels, text boxes, dropdowns and lists. Any other offset
            // does not assign a field and sets isInitialized from a constant instead.
            switch (connectionId - IntConstants.Get(86724))
            {
            case 0:
            this.GeneralGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 1:
            this.TitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 2:
            this.SourceLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.ScopeLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.IdTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 5:
            this.NameTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 6:
            this.PathTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 7:
            this.PeriodComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 8:
            this.ScopeComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 9:
            this.StyleComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 10:
            this.SourcesGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 11:
            this.SourcesListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            case 12:
            this.ItemsGroupBox = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 13:
            this.ItemsListBox = ((System.Windows.Controls.ListBox)(target));
            return;
            default:
            this.isInitialized = IntConstants.Get(86728) != 0;
            break;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            // WPF calls this for elements created from a style or template, so every button
            // instance with the matching connection ID gets linkedMediaSource_Click attached to
            // its Click event.
            if ((connectionId == IntConstants.Get(86732))) {
                ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.linkedMediaSource_Click);
            }
        }
    }
}
