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
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Shell;


namespace App2 {
    /// <summary>
    /// InjuryEditor
    /// </summary>
    internal sealed partial class InjuryEditor : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        public bool CanEdit;
        
        public FMRTE_Framework.GameObjects.PlayerInjury Player;
        
        private FMRTE_Framework.GameObjects.Injury selectedInjury;
        
        internal App2.InjuryEditor RootElement;
        
        internal System.Windows.Controls.GroupBox InjuryGroup;
        
        internal System.Windows.Controls.Label InjuryNameLabel;
        
        internal System.Windows.Controls.Label InjuryDateLabel;
        
        internal System.Windows.Controls.Label InjuryDetailsLabel;
        
        internal System.Windows.Controls.TextBox RecoveryTextBox;
        
        internal System.Windows.Controls.Button InjuryNameButton;
        
        internal System.Windows.Controls.Button ChangeInjuryButton;
        
        internal System.Windows.Controls.TextBox InjuryNameBox;
        
        internal System.Windows.Controls.GroupBox StatusGroup;
        
        internal System.Windows.Controls.Label StatusLabel;
        
        internal System.Windows.Controls.Label SeverityLabel;
        
        internal System.Windows.Controls.Label DaysOutLabel;
        
        internal System.Windows.Controls.Label NotesLabel;
        
        internal System.Windows.Controls.CheckBox FitCheckBox;
        
        internal System.Windows.Controls.CheckBox HealedCheckBox;
        
        internal System.Windows.Controls.CheckBox SurgeryCheckBox;
        
        internal System.Windows.Controls.CheckBox RehabCheckBox;
        
        private bool isInitialized;
        
        public InjuryEditor(FMRTE_Framework.GameObjects.PlayerInjury playerInjury) {
            this.CanEdit = IntConstants.Get(79744) != 0;
            InjuryPanelInitializer.Invoke(this);
            this.Player = playerInjury;
        }
        
        public void BindInjuryData() {
            this.InjuryNameButton.Content = InjuryNameReader.Call(PlayerInjuryTypeReader.Call(this.Player));
            this.InjuryNameButton.Tag = PlayerInjuryTypeReader.Call(this.Player);
            this.InjuryNameBox.DataContext = this.Player;
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(StringTable.GetString(88330));
            binding.UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(79680);
            this.InjuryNameBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
            this.RecoveryTextBox.DataContext = this.Player;
            binding = new System.Windows.Data.Binding(StringTable.GetString(88353));
            binding.UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(79684);
            this.RecoveryTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
            this.FitCheckBox.IsChecked = InjuryFitReader.Call(this.Player);
            this.HealedCheckBox.IsChecked = InjuryHealedReader.Call(this.Player);
            this.SurgeryCheckBox.IsChecked = InjuryNeedsSurgeryReader.Call(this.Player);
            this.RehabCheckBox.IsChecked = InjuryRehabReader.Call(this.Player);
        }
        
        public void SaveInjuryChanges() {
            bool applyInjury = BaseObjectEqualityComparer.AreDifferentBaseObjects(this.selectedInjury, NoBaseObject.Value)
                ? (PlayerInjuryTypeReader.Call(this.Player).Id == this.selectedInjury.Id ? 1 : 0) == IntConstants.Get(79688)
                : IntConstants.Get(79692) != 0;
            if (applyInjury) {
                PlayerInjurySetter.Call(this.Player, this.selectedInjury);
            }
            ListViewHelpers.Apply(IntConstants.Get(79696), this);
            if (this.FitCheckBox.IsChecked.HasValue) {
                InjuryFitSetter.Call(this.Player, this.FitCheckBox.IsChecked.Value);
            }
            if (this.HealedCheckBox.IsChecked.HasValue) {
                InjuryHealedSetter.Call(this.Player, this.HealedCheckBox.IsChecked.Value);
            }
            if (this.SurgeryCheckBox.IsChecked.HasValue) {
                InjuryNeedsSurgerySetter.Call(this.Player, this.SurgeryCheckBox.IsChecked.Value);
            }
            if (this.RehabCheckBox.IsChecked.HasValue) {
                InjuryInRehabSetter.Call(this.Player, this.RehabCheckBox.IsChecked.Value);
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (isInitialized) {
                return;
            }
            isInitialized = true;
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/injury_uc.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.RootElement = ((App2.InjuryEditor)(target));
            return;
            case 2:
            ((System.Windows.Controls.Grid)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Grid_MouseLeftButtonDown);
            return;
            case 3:
            this.InjuryGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 4:
            this.InjuryNameLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 5:
            this.InjuryDateLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.InjuryDetailsLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.RecoveryTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 8:
            this.InjuryNameButton = ((System.Windows.Controls.Button)(target));
            this.InjuryNameButton.Click += new System.Windows.RoutedEventHandler(this.clkLbl_InjuryName_Click);
            return;
            case 9:
            this.ChangeInjuryButton = ((System.Windows.Controls.Button)(target));
            this.ChangeInjuryButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeInjury_Click);
            return;
            case 10:
            this.InjuryNameBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 11:
            this.StatusGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 12:
            this.StatusLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.SeverityLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 14:
            this.DaysOutLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 15:
            this.NotesLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 16:
            this.FitCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 17:
            this.HealedCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 18:
            this.SurgeryCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 19:
            this.RehabCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}
