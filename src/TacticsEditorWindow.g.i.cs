#pragma warning disable 1591

namespace App2 {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Threading;
    using FMRTE_Framework.GameObjects;
    
    
    /// <summary>
    /// TacticsEditorWindow
    /// </summary>
    internal sealed class TacticsEditorWindow : PageBase, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        private FMRTE_Framework.GameObjects.TacticalAttributes currentTactics;
        
        internal System.Windows.Controls.GroupBox tacticsGroup;
        
        internal System.Windows.Controls.ComboBox attackComboBox;
        
        internal System.Windows.Controls.ComboBox tempoComboBox;
        
        internal System.Windows.Controls.ComboBox pressingComboBox;
        
        internal System.Windows.Controls.ComboBox defenceComboBox;
        
        internal System.Windows.Controls.TextBox attributeTextBox01;
        
        internal System.Windows.Controls.TextBox attributeTextBox02;
        
        internal System.Windows.Controls.TextBox attributeTextBox03;
        
        internal System.Windows.Controls.TextBox attributeTextBox04;
        
        internal System.Windows.Controls.TextBox attributeTextBox05;
        
        internal System.Windows.Controls.TextBox attributeTextBox06;
        
        internal System.Windows.Controls.TextBox attributeTextBox07;
        
        internal System.Windows.Controls.TextBox attributeTextBox08;
        
        internal System.Windows.Controls.TextBox attributeTextBox09;
        
        internal System.Windows.Controls.TextBox attributeTextBox10;
        
        internal System.Windows.Controls.TextBox attributeTextBox11;
        
        internal System.Windows.Controls.TextBox attributeTextBox12;
        
        internal System.Windows.Controls.TextBox attributeTextBox13;
        
        internal System.Windows.Controls.TextBox attributeTextBox14;
        
        private bool isInitialized;
        
        public TacticsEditorWindow() {
            TacticsEditorInitializer.Invoke(this);
        }
        
        internal override int TrackingId {
            get {
                return IntConstants.Get(87864);
            }
        }
        
        public override void load(uint ptr) {
            try {
                Nation nation = GameDatabase.Nations.Find(candidate => candidate.MemoryAddress == ptr);
                if (BaseObjectComparer.IsSameObject(nation, NoBaseObject.Value)) {
                    Club club = ClubAtAddress.Invoke(ptr);
                    this.currentTactics = ClubOrNationTacticsReader.Get(club);
                } else {
                    this.currentTactics = ClubOrNationTacticsReader.Get(nation);
                }
                
                this.PopulateComboBoxes();
                
                this.attackComboBox.SelectedValue = TacticsAttackReader.Get(this.currentTactics);
                this.defenceComboBox.SelectedValue = TacticsDefenceReader.Get(this.currentTactics);
                this.pressingComboBox.SelectedValue = TacticsPressingReader.Get(this.currentTactics);
                this.tempoComboBox.SelectedValue = TacticsTempoReader.Get(this.currentTactics);
                
                this.BindAttribute(this.attributeTextBox02, StringTable.Get(112364), IntConstants.Get(87868));
                this.BindAttribute(this.attributeTextBox03, StringTable.Get(121787), IntConstants.Get(87872));
                this.BindAttribute(this.attributeTextBox04, StringTable.Get(121798), IntConstants.Get(87876));
                this.BindAttribute(this.attributeTextBox05, StringTable.Get(121819), IntConstants.Get(87880));
                this.BindAttribute(this.attributeTextBox06, StringTable.Get(121842), IntConstants.Get(87884));
                this.BindAttribute(this.attributeTextBox07, StringTable.Get(121865), IntConstants.Get(87888));
                this.BindAttribute(this.attributeTextBox08, StringTable.Get(18156), IntConstants.Get(87892));
                this.BindAttribute(this.attributeTextBox09, StringTable.Get(121884), IntConstants.Get(87896));
                this.BindAttribute(this.attributeTextBox10, StringTable.Get(18009), IntConstants.Get(87900));
                this.BindAttribute(this.attributeTextBox11, StringTable.Get(121899), IntConstants.Get(87904));
                this.BindAttribute(this.attributeTextBox12, StringTable.Get(120121), IntConstants.Get(87908));
                this.BindAttribute(this.attributeTextBox13, StringTable.Get(121922), IntConstants.Get(87912));
                this.BindAttribute(this.attributeTextBox14, StringTable.Get(120132), IntConstants.Get(87916));
            } catch (Exception ex) {
                Application.Current.Dispatcher.BeginInvoke(
                    (DispatcherPriority)IntConstants.Get(87920),
                    new DispatcherOperationCallback(state => {
                        MessageBox.Show(
                            StringTable.Get(106716),
                            StringTable.Get(182906),
                            (MessageBoxButton)IntConstants.Get(118691),
                            (MessageBoxImage)IntConstants.Get(118695));
                        return ObjectHolder.Value;
                    }),
                    ObjectHolder.Value);
                MainWindow4.LogError(ex);
            }
        }
        
        private void BindAttribute(System.Windows.Controls.TextBox box, string path, int trigger) {
            box.DataContext = this.currentTactics;
            Binding binding = new Binding(path);
            binding.UpdateSourceTrigger = (UpdateSourceTrigger)trigger;
            box.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
        }
        
        private void PopulateComboBoxes() {
            this.attackComboBox.Items.Clear();
            this.defenceComboBox.Items.Clear();
            this.pressingComboBox.Items.Clear();
            this.tempoComboBox.Items.Clear();
            
            for (byte level = (byte)IntConstants.Get(87932);
                 (level > IntConstants.Get(87940) ? 1 : 0) == IntConstants.Get(87944);
                 level = (byte)(level + IntConstants.Get(87936))) {
                string caption = TextFormatter.Normalize(ThreeObjectConcatenator.ConcatThree(StringTable.Get(122054), level, StringTable.Get(6299)));
                this.attackComboBox.Items.Add(new KeyValuePair<byte, string>(level, caption));
                this.defenceComboBox.Items.Add(new KeyValuePair<byte, string>(level, caption));
                this.pressingComboBox.Items.Add(new KeyValuePair<byte, string>(level, caption));
                this.tempoComboBox.Items.Add(new KeyValuePair<byte, string>(level, caption));
            }
            
            string displayPath = StringTable.Get(3655);
            this.attackComboBox.DisplayMemberPath = displayPath;
            this.defenceComboBox.DisplayMemberPath = displayPath;
            this.pressingComboBox.DisplayMemberPath = displayPath;
            this.tempoComboBox.DisplayMemberPath = displayPath;
            
            string valuePath = StringTable.Get(55887);
            this.attackComboBox.SelectedValuePath = valuePath;
            this.defenceComboBox.SelectedValuePath = valuePath;
            this.pressingComboBox.SelectedValuePath = valuePath;
            this.tempoComboBox.SelectedValuePath = valuePath;
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (isInitialized) {
                return;
            }
            isInitialized = true;
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/module/view/dialog/shared/tacticalpreferences.xaml", System.UriKind.Relative);
            
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.tacticsGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 2:
            this.attackComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 3:
            this.tempoComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 4:
            this.pressingComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 5:
            this.defenceComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 6:
            this.attributeTextBox01 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 7:
            this.attributeTextBox02 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 8:
            this.attributeTextBox03 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 9:
            this.attributeTextBox04 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 10:
            this.attributeTextBox05 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 11:
            this.attributeTextBox06 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 12:
            this.attributeTextBox07 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 13:
            this.attributeTextBox08 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 14:
            this.attributeTextBox09 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 15:
            this.attributeTextBox10 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 16:
            this.attributeTextBox11 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 17:
            this.attributeTextBox12 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 18:
            this.attributeTextBox13 = ((System.Windows.Controls.TextBox)(target));
            return;
            case 19:
            this.attributeTextBox14 = ((System.Windows.Controls.TextBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}

#pragma warning restore 1591
