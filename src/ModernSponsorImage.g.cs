using FMRTE_Framework.GameObjects;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;


namespace App2 {
    /// <summary>
    /// SponsorEditor
    /// </summary>
    internal sealed partial class SponsorEditor : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector {
        
        public bool IsEnabled;
        public FMRTE_Framework.GameObjects.Sponsor Sponsor;
        
        internal SponsorEditor RootControl;
        
        internal System.Windows.Controls.Label TypeLabel;
        
        internal System.Windows.Controls.ComboBox TypeComboBox;
        
        internal System.Windows.Controls.Label ActiveLabel;
        
        internal System.Windows.Controls.TextBox NameTextBox;
        
        internal System.Windows.Controls.Label DateLabel;
        
        internal System.Windows.Controls.TextBox DateTextBox;
        
        private bool isInitialized;
        
        public SponsorEditor() {
            this.IsEnabled = global::App2.IntConstants.Get(81148) != 0;
            this.Sponsor = global::App2.SponsorRegistry.SelectedSponsor;
            global::App2.SponsorEditorInitializer.Initialize(this);
        }
        
        /// <summary>
        /// BindData
        /// </summary>
        public void BindData() {
            this.PopulateComboBoxes();
            this.NameTextBox.DataContext = ((object)(this.Sponsor));
            System.Windows.Controls.TextBox nameTextBox = this.NameTextBox;
            System.Windows.Data.Binding nameBinding = new System.Windows.Data.Binding(global::App2.StringTable.GetString(3655));
            nameBinding.UpdateSourceTrigger = ((System.Windows.Data.UpdateSourceTrigger)(global::App2.IntConstants.Get(81072)));
            nameBinding.StringFormat = global::App2.StringTable.GetString(90405);
            nameTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, nameBinding);
            this.TypeComboBox.SelectedValue = ((object)(global::App2.SponsorTypeReader.GetSponsorType(this.Sponsor)));
            this.ActiveLabel.Content = ((object)(global::App2.CurrencyHelper.FormatValue(global::App2.IntConstants.Get(81076) != 0)));
            System.Windows.Controls.TextBox dateTextBox = this.DateTextBox;
            System.DateTime date = global::App2.SponsorDateReader.GetDate(this.Sponsor);
            dateTextBox.Text = date.ToString(global::App2.StringTable.GetString(87636), ((System.IFormatProvider)(System.Globalization.CultureInfo.CreateSpecificCulture(global::App2.StringTable.GetString(3432)))));
        }
        
        /// <summary>
        /// PopulateComboBoxes
        /// </summary>
        private void PopulateComboBoxes() {
            this.TypeComboBox.Items.Clear();
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81088))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96140))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81092))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96253), global::App2.StringTable.GetString(96366))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81096))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96403))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81100))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96528))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81104))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96633))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81108))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96746))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81112))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96847))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81116))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(96956))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81120))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(97055))));
            this.TypeComboBox.Items.Add(new System.Collections.Generic.KeyValuePair<FMRTE_Framework.GameObjects.SponsorType, string>(((FMRTE_Framework.GameObjects.SponsorType)(global::App2.IntConstants.Get(81124))), global::App2.TextFormatter.Normalize(global::App2.StringTable.GetString(97160))));
            this.TypeComboBox.SelectedValuePath = global::App2.StringTable.GetString(55887);
            this.TypeComboBox.DisplayMemberPath = global::App2.StringTable.GetString(3655);
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (isInitialized) {
                return;
            }
            this.isInitialized = global::App2.IntConstants.Get(81132) != 0;
            System.Uri resourceLocater = new System.Uri(global::App2.StringTable.GetString(97277), ((System.UriKind)(global::App2.IntConstants.Get(81136))));
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch ((connectionId - global::App2.IntConstants.Get(81140))) {
                case 0:
                this.RootControl = ((global::App2.SponsorEditor)(target));
                break;
                case 1:
                ((System.Windows.Controls.Grid)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Grid_MouseLeftButtonDown);
                break;
                case 2:
                this.TypeLabel = ((System.Windows.Controls.Label)(target));
                break;
                case 3:
                this.TypeComboBox = ((System.Windows.Controls.ComboBox)(target));
                break;
                case 4:
                this.ActiveLabel = ((System.Windows.Controls.Label)(target));
                break;
                case 5:
                this.NameTextBox = ((System.Windows.Controls.TextBox)(target));
                break;
                case 6:
                this.DateLabel = ((System.Windows.Controls.Label)(target));
                break;
                case 7:
                this.DateTextBox = ((System.Windows.Controls.TextBox)(target));
                break;
                default:
                this.isInitialized = global::App2.IntConstants.Get(81144) != 0;
                break;
            }
        }
    }
}
