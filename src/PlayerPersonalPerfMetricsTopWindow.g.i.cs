namespace App2 {
    
    
    internal sealed partial class StaffFilterPopup : FMRTE_GUI.PopupWindow, System.Windows.Markup.IComponentConnector {
        
        private void PopulatePositionCombos() {
            this.PrimaryPositionCombo.Items.Clear();
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109439)), string.Empty));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109443)), TextFormatter.Normalize(StringTable.GetString(175717))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109447)), TextFormatter.Normalize(StringTable.GetString(68371))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109451)), TextFormatter.Normalize(StringTable.GetString(68492))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109455)), TextFormatter.Normalize(StringTable.GetString(175828))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109459)), TextFormatter.Normalize(StringTable.GetString(175901))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109463)), TextFormatter.Normalize(StringTable.GetString(175974))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109467)), TextFormatter.Normalize(StringTable.GetString(176047))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109471)), TextFormatter.Normalize(StringTable.GetString(176122))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109475)), TextFormatter.Normalize(StringTable.GetString(176195))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109479)), TextFormatter.Normalize(StringTable.GetString(176270))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109483)), TextFormatter.Normalize(StringTable.GetString(176343))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109487)), TextFormatter.Normalize(StringTable.GetString(176416))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109491)), TextFormatter.Normalize(StringTable.GetString(176489))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109495)), TextFormatter.Normalize(StringTable.GetString(176564))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109499)), TextFormatter.Normalize(StringTable.GetString(176639))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109503)), TextFormatter.Normalize(StringTable.GetString(69604))));
            this.PrimaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109507)), TextFormatter.Normalize(StringTable.GetString(69727))));
            this.PrimaryPositionCombo.DisplayMemberPath = StringTable.GetString(3655);
            this.PrimaryPositionCombo.SelectedValuePath = StringTable.GetString(55887);
            this.PrimaryPositionCombo.SelectedIndex = IntConstants.Get(109511);
            this.SecondaryPositionCombo.Items.Clear();
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109515)), string.Empty));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109519)), TextFormatter.Normalize(StringTable.GetString(175717))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109523)), TextFormatter.Normalize(StringTable.GetString(68371))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109527)), TextFormatter.Normalize(StringTable.GetString(68492))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109531)), TextFormatter.Normalize(StringTable.GetString(175828))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109535)), TextFormatter.Normalize(StringTable.GetString(175901))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109539)), TextFormatter.Normalize(StringTable.GetString(175974))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109543)), TextFormatter.Normalize(StringTable.GetString(176047))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109547)), TextFormatter.Normalize(StringTable.GetString(176122))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109551)), TextFormatter.Normalize(StringTable.GetString(176195))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109555)), TextFormatter.Normalize(StringTable.GetString(176270))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109559)), TextFormatter.Normalize(StringTable.GetString(176343))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109563)), TextFormatter.Normalize(StringTable.GetString(176416))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109567)), TextFormatter.Normalize(StringTable.GetString(176489))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109571)), TextFormatter.Normalize(StringTable.GetString(176564))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109575)), TextFormatter.Normalize(StringTable.GetString(176639))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109579)), TextFormatter.Normalize(StringTable.GetString(69604))));
            this.SecondaryPositionCombo.Items.Add(new global::System.Collections.Generic.KeyValuePair<global::FMRTE_Framework.GameObjects.EnumPlayerPositions, string>((global::FMRTE_Framework.GameObjects.EnumPlayerPositions)(IntConstants.Get(109583)), TextFormatter.Normalize(StringTable.GetString(69727))));
            this.SecondaryPositionCombo.DisplayMemberPath = StringTable.GetString(3655);
            this.SecondaryPositionCombo.SelectedValuePath = StringTable.GetString(55887);
            this.SecondaryPositionCombo.SelectedIndex = IntConstants.Get(109587);
        }
        
        private void btnPlayerPPMSelectAll_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            for (int i = 0; (i < this.PlayerList.Items.Count); i = (i + 1)) {
                ((global::System.Windows.Controls.CheckBox)(this.PlayerList.Items[i])).IsChecked = new global::System.Nullable<bool>((true));
            }
        }
        
        private void btnPlayerPPMClear_Click(object sender, global::System.Windows.RoutedEventArgs e) {
            for (int i = 0; (i < this.PlayerList.Items.Count); i = (i + 1)) {
                global::System.Nullable<bool> tmp = default(global::System.Nullable<bool>);
                tmp = new global::System.Nullable<bool>();
                ((global::System.Windows.Controls.CheckBox)(this.PlayerList.Items[i])).IsChecked = tmp;
            }
        }
    }
}
