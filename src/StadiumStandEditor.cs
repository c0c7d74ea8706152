using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using FMRTE_Framework.GameObjects;

namespace App2 {
    sealed class StadiumStandEditor : UserControl, System.Windows.Markup.IComponentConnector {
        internal StadiumStandEditor RootElement;
        internal Grid MainGrid;
        internal Label CaptionLabel;
        internal Label ValueLabel;
        internal TextBox NameTextBox;
        internal ComboBox StandTypeComboBox;
        private bool isInitialized;

        public StadiumStand Stand = StadiumStandHolder.Stand;
        public int Index = IntConstants.Get(79588);

        public StadiumStandEditor() {
            InitializeComponent();
        }

        public void SetBackground(Brush brush) {
            Background = brush;
        }

        public void BindStandData() {
            PopulateTypes();
            NameTextBox.DataContext = Stand;
            BindingOperations.SetBinding(NameTextBox, TextBox.TextProperty, new Binding("Name") {
                UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(79548)
            });

            StadiumStandType type = Stand.Type;
            if((Enum.IsDefined(typeof(StadiumStandType), type) ? 1 : 0) == IntConstants.Get(79552)) {
                StandTypeComboBox.Items.Add(new KeyValuePair<byte, string>((byte)type, string.Format(StringTable.GetString(87098), TextFormatter.Normalize(StringTable.GetString(19489), StringTable.GetString(81705)), type)));
            }
            StandTypeComboBox.SelectedValue = (byte)type;
        }

        private void PopulateTypes() {
            StandTypeComboBox.Items.Clear();
            StandTypeComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(79564), TextFormatter.Normalize(StringTable.GetString(87117), StringTable.GetString(87228))));
            StandTypeComboBox.Items.Add(new KeyValuePair<byte, string>((byte)IntConstants.Get(79568), TextFormatter.Normalize(StringTable.GetString(87245), StringTable.GetString(87352))));
            StandTypeComboBox.DisplayMemberPath = "Value";
            StandTypeComboBox.SelectedValuePath = "Key";
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if(isInitialized) {
                return;
            }
            isInitialized = IntConstants.Get(79572) != 0;

            System.Uri resourceLocater = new System.Uri(StringTable.GetString(87365), (UriKind)IntConstants.Get(79576));
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch(connectionId - IntConstants.Get(79580)) {
            case 0:
                this.RootElement = CastHelperS.Cast(target);
                break;
            case 1:
                this.MainGrid = GridCaster.CastTo(target);
                break;
            case 2:
                this.CaptionLabel = LabelCaster.ToLabel(target);
                break;
            case 3:
                this.ValueLabel = LabelCaster.ToLabel(target);
                break;
            case 4:
                this.NameTextBox = TextBoxCast.Cast(target);
                break;
            case 5:
                this.StandTypeComboBox = ComboBoxCast.Cast(target);
                break;
            default:
                this.isInitialized = IntConstants.Get(79584) != 0;
                break;
            }
        }
    }
}
