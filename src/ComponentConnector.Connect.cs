#pragma warning disable 1591

namespace App2 {
    
    
    internal sealed partial class ComponentConnector : PageBase, System.Windows.Markup.IComponentConnector {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId - IntConstants.Get(91232))
            {
            case 0:
            this.pageContent = OptionalCastHelperTwo.CastTo(target);
            return;
            case 1:
            this.grdPlayerPersonalDetails = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.groupBox2 = GroupBoxCast.CastTo(target);
            return;
            case 3:
            this.stackPanel3 = StackPanelCaster.CastTo(target);
            return;
            case 4:
            this.label4 = LabelCaster.ToLabel(target);
            return;
            case 5:
            this.stackPanel5 = StackPanelCaster.CastTo(target);
            return;
            case 6:
            this.txbPlrMrlNo = ((System.Windows.Controls.TextBox)(target));
            this.txbPlrMrlNo.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 7:
            this.txbWage = ((System.Windows.Controls.TextBox)(target));
            this.txbWage.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 8:
            this.label8 = LabelCaster.ToLabel(target);
            return;
            case 9:
            this.label9 = LabelCaster.ToLabel(target);
            return;
            case 10:
            this.label10 = LabelCaster.ToLabel(target);
            return;
            case 11:
            this.label11 = LabelCaster.ToLabel(target);
            return;
            case 12:
            this.label12 = LabelCaster.ToLabel(target);
            return;
            case 13:
            this.label13 = LabelCaster.ToLabel(target);
            return;
            case 14:
            this.label14 = LabelCaster.ToLabel(target);
            return;
            case 15:
            this.label15 = LabelCaster.ToLabel(target);
            return;
            case 16:
            this.label16 = LabelCaster.ToLabel(target);
            return;
            case 17:
            this.label17 = LabelCaster.ToLabel(target);
            return;
            case 18:
            this.label18 = LabelCaster.ToLabel(target);
            return;
            case 19:
            this.label19 = LabelCaster.ToLabel(target);
            return;
            case 20:
            this.label20 = LabelCaster.ToLabel(target);
            return;
            case 21:
            this.grid21 = GridCaster.CastTo(target);
            return;
            case 22:
            this.txbFirstName = TextBoxCast.Cast(target);
            this.txbFirstName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
            this.txbFirstName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
            return;
            case 23:
            this.btnChangeFirstName = ButtonCaster.CastToButton(target);
            this.btnChangeFirstName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
            this.btnChangeFirstName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
            this.btnChangeFirstName.Click += new System.Windows.RoutedEventHandler(this.btnChangeFirstName_Click);
            return;
            case 24:
            this.grid24 = GridCaster.CastTo(target);
            return;
            case 25:
            this.txbLastName = TextBoxCast.Cast(target);
            this.txbLastName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LastName_MouseEnter);
            this.txbLastName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LastName_MouseLeave);
            return;
            case 26:
            this.btnChangeLastName = ButtonCaster.CastToButton(target);
            this.btnChangeLastName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LastName_MouseEnter);
            this.btnChangeLastName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LastName_MouseLeave);
            this.btnChangeLastName.Click += new System.Windows.RoutedEventHandler(this.btnChangeLastName_Click);
            return;
            case 27:
            this.grid27 = GridCaster.CastTo(target);
            return;
            case 28:
            this.txbCommonName = ((System.Windows.Controls.TextBox)(target));
            this.txbCommonName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseEnter);
            this.txbCommonName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseLeave);
            return;
            case 29:
            this.btnChangeCommonName = ButtonCaster.CastToButton(target);
            this.btnChangeCommonName.MouseEnter += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseEnter);
            this.btnChangeCommonName.MouseLeave += new System.Windows.Input.MouseEventHandler(this.CommonName_MouseLeave);
            this.btnChangeCommonName.Click += new System.Windows.RoutedEventHandler(this.btnChangeCommonName_Click);
            return;
            case 30:
            this.txbLsgs = ((System.Windows.Controls.TextBox)(target));
            this.txbLsgs.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 31:
            this.comboBox31 = ComboBoxCast.Cast(target);
            return;
            case 32:
            this.stackPanel32 = StackPanelCaster.CastTo(target);
            return;
            case 33:
            this.btnChangeCity = ((System.Windows.Controls.Button)(target));
            this.btnChangeCity.Click += new System.Windows.RoutedEventHandler(this.btnChangeCity_Click);
            this.btnChangeCity.MouseEnter += new System.Windows.Input.MouseEventHandler(this.txtCityOfBirth_MouseEnter);
            this.btnChangeCity.MouseLeave += new System.Windows.Input.MouseEventHandler(this.txtCityOfBirth_MouseLeave);
            return;
            case 34:
            this.txbCityOfBirth = ((System.Windows.Controls.TextBox)(target));
            this.txbCityOfBirth.MouseEnter += new System.Windows.Input.MouseEventHandler(this.txtCityOfBirth_MouseEnter);
            this.txbCityOfBirth.MouseLeave += new System.Windows.Input.MouseEventHandler(this.txtCityOfBirth_MouseLeave);
            return;
            case 35:
            this.textBox35 = TextBoxCast.Cast(target);
            return;
            case 36:
            this.textBox36 = TextBoxCast.Cast(target);
            return;
            case 37:
            this.txbHrVrNo = ((System.Windows.Controls.TextBox)(target));
            this.txbHrVrNo.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 38:
            this.txbHrVrNo2 = ((System.Windows.Controls.TextBox)(target));
            this.txbHrVrNo2.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 39:
            this.txbPterwNo = ((System.Windows.Controls.TextBox)(target));
            this.txbPterwNo.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 40:
            this.comboBox40 = ComboBoxCast.Cast(target);
            return;
            case 41:
            this.comboBox41 = ComboBoxCast.Cast(target);
            return;
            case 42:
            this.label42 = LabelCaster.ToLabel(target);
            return;
            case 43:
            this.txbSu21 = ((System.Windows.Controls.TextBox)(target));
            this.txbSu21.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.NumberTextBox_PreviewTextInput);
            return;
            case 44:
            this.label44 = LabelCaster.ToLabel(target);
            return;
            case 45:
            this.txbJsh = ((System.Windows.Controls.TextBox)(target));
            this.txbJsh.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.NumberTextBox_PreviewTextInput);
            return;
            case 46:
            this.textBox46 = TextBoxCast.Cast(target);
            this.textBox46.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 47:
            this.txbSeniorApps = ((System.Windows.Controls.TextBox)(target));
            this.txbSeniorApps.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 48:
            this.textBox48 = TextBoxCast.Cast(target);
            this.textBox48.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 49:
            this.txbSeniorGPG = ((System.Windows.Controls.TextBox)(target));
            this.txbSeniorGPG.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.PositiveOnly_TextInput);
            return;
            case 50:
            this.txbPtrsaNo = ((System.Windows.Controls.TextBox)(target));
            this.txbPtrsaNo.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbPtrsaNo.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 51:
            this.txbPtrs = ((System.Windows.Controls.TextBox)(target));
            this.txbPtrs.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbPtrs.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 52:
            this.groupBox52 = GroupBoxCast.CastTo(target);
            return;
            case 53:
            this.border53 = BorderCaster.ToBorder(target);
            return;
            case 54:
            this.border54 = BorderCaster.ToBorder(target);
            return;
            case 55:
            this.border55 = BorderCaster.ToBorder(target);
            return;
            case 56:
            this.border56 = BorderCaster.ToBorder(target);
            return;
            case 57:
            this.border57 = BorderCaster.ToBorder(target);
            return;
            case 58:
            this.border58 = BorderCaster.ToBorder(target);
            return;
            case 59:
            this.border59 = BorderCaster.ToBorder(target);
            return;
            case 60:
            this.border60 = BorderCaster.ToBorder(target);
            return;
            case 61:
            this.border61 = BorderCaster.ToBorder(target);
            return;
            case 62:
            this.border62 = BorderCaster.ToBorder(target);
            return;
            case 63:
            this.border63 = BorderCaster.ToBorder(target);
            return;
            case 64:
            this.border64 = BorderCaster.ToBorder(target);
            return;
            case 65:
            this.border65 = BorderCaster.ToBorder(target);
            return;
            case 66:
            this.border66 = BorderCaster.ToBorder(target);
            return;
            case 67:
            this.txbScAlStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScAlStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScAlStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 68:
            this.txbScAlMidRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScAlMidRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScAlMidRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 69:
            this.txbScAlLastRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScAlLastRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScAlLastRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 70:
            this.txbScAlPeakRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScAlPeakRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScAlPeakRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 71:
            this.txbScFrStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScFrStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScFrStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 72:
            this.attributeTextBox08 = ((System.Windows.Controls.TextBox)(target));
            this.attributeTextBox08.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.attributeTextBox08.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 73:
            this.attributeTextBox10 = ((System.Windows.Controls.TextBox)(target));
            this.attributeTextBox10.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.attributeTextBox10.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 74:
            this.txbScFrPeakRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScFrPeakRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScFrPeakRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 75:
            this.txbScGmStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScGmStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScGmStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 76:
            this.txbScGmMidRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScGmMidRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScGmMidRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 77:
            this.txbScGmLastRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScGmLastRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScGmLastRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 78:
            this.txbScGmPeakRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScGmPeakRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScGmPeakRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 79:
            this.txbScTrStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScTrStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScTrStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 80:
            this.txbScTrMidRat = ((System.Windows.Controls.TextBox)(target));
            this.txbScTrMidRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbScTrMidRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 81:
            this.groupBox81 = GroupBoxCast.CastTo(target);
            return;
            case 82:
            this.txbScTrPeakRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 83:
            this.txbCsAlStrongRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 84:
            this.txbCsAlMidRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 85:
            this.groupBox85 = GroupBoxCast.CastTo(target);
            return;
            case 86:
            this.txbCsAlPeakRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsAlPeakRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsAlPeakRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 87:
            this.txbCsFrStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsFrStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsFrStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 88:
            this.attributeTextBox01 = ((System.Windows.Controls.TextBox)(target));
            this.attributeTextBox01.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.attributeTextBox01.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 89:
            this.txbCsFrLastRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsFrLastRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsFrLastRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 90:
            this.txbCsFrPeakRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsFrPeakRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsFrPeakRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 91:
            this.txbCsGmStrongRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsGmStrongRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsGmStrongRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 92:
            this.txbCsGmMidRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsGmMidRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsGmMidRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 93:
            this.txbCsGmLastRat = ((System.Windows.Controls.TextBox)(target));
            this.txbCsGmLastRat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCsGmLastRat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 94:
            this.groupBox94 = GroupBoxCast.CastTo(target);
            return;
            case 95:
            this.txbCsTrStrongRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 96:
            this.txbCsTrMidRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 97:
            this.txbCsTrLastRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 98:
            this.txbCsTrPeakRat = ((System.Windows.Controls.TextBox)(target));
            return;
            case 99:
            this.checkBox99 = CheckBoxCaster.CastToCheckBox(target);
            return;
            case 100:
            this.checkBox100 = CheckBoxCaster.CastToCheckBox(target);
            return;
            case 101:
            this.textBox101 = TextBoxCast.Cast(target);
            return;
            case 102:
            this.textBox102 = TextBoxCast.Cast(target);
            return;
            case 103:
            this.checkBox103 = CheckBoxCaster.CastToCheckBox(target);
            return;
            case 104:
            this.checkBox104 = CheckBoxCaster.CastToCheckBox(target);
            return;
            case 105:
            this.groupBox105 = GroupBoxCast.CastTo(target);
            return;
            case 106:
            this.txbNatOne = ((System.Windows.Controls.TextBox)(target));
            this.txbNatOne.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbNatOne.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 107:
            this.textBox107 = TextBoxCast.Cast(target);
            this.textBox107.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.textBox107.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 108:
            this.txbSecNation = ((System.Windows.Controls.TextBox)(target));
            this.txbSecNation.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSecNation.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 109:
            this.textBox109 = TextBoxCast.Cast(target);
            this.textBox109.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.textBox109.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 110:
            this.txbThirdNation = ((System.Windows.Controls.TextBox)(target));
            this.txbThirdNation.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbThirdNation.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 111:
            this.textBox111 = TextBoxCast.Cast(target);
            this.textBox111.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.textBox111.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 112:
            this.txbHairColour = ((System.Windows.Controls.TextBox)(target));
            this.txbHairColour.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbHairColour.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 113:
            this.txbTrump = ((System.Windows.Controls.TextBox)(target));
            this.txbTrump.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbTrump.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 114:
            this.txbAgent = ((System.Windows.Controls.TextBox)(target));
            this.txbAgent.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbAgent.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 115:
            this.txbCntAddress = ((System.Windows.Controls.TextBox)(target));
            this.txbCntAddress.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCntAddress.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 116:
            this.txbCntCity = ((System.Windows.Controls.TextBox)(target));
            this.txbCntCity.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCntCity.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 117:
            this.txbCntPhoneOne = ((System.Windows.Controls.TextBox)(target));
            this.txbCntPhoneOne.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbCntPhoneOne.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 118:
            this.txbYouthClub = ((System.Windows.Controls.TextBox)(target));
            this.txbYouthClub.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbYouthClub.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 119:
            this.txbYouthClubCountry = ((System.Windows.Controls.TextBox)(target));
            this.txbYouthClubCountry.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbYouthClubCountry.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 120:
            this.groupBox120 = GroupBoxCast.CastTo(target);
            return;
            case 121:
            this.txbOldestBrother = ((System.Windows.Controls.TextBox)(target));
            this.txbOldestBrother.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbOldestBrother.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 122:
            this.txbOldestSister = ((System.Windows.Controls.TextBox)(target));
            this.txbOldestSister.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbOldestSister.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 123:
            this.txbMentor = ((System.Windows.Controls.TextBox)(target));
            this.txbMentor.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbMentor.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 124:
            this.txbParentClub = ((System.Windows.Controls.TextBox)(target));
            this.txbParentClub.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbParentClub.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 125:
            this.txbUnusualHobbies = ((System.Windows.Controls.TextBox)(target));
            this.txbUnusualHobbies.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbUnusualHobbies.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 126:
            this.textBox126 = TextBoxCast.Cast(target);
            this.textBox126.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.textBox126.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 127:
            this.txbHrs = ((System.Windows.Controls.TextBox)(target));
            this.txbHrs.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbHrs.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 128:
            this.txbGestureTwo = ((System.Windows.Controls.TextBox)(target));
            this.txbGestureTwo.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbGestureTwo.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 129:
            this.txbGestureThree = ((System.Windows.Controls.TextBox)(target));
            this.txbGestureThree.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbGestureThree.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 130:
            this.groupBox130 = GroupBoxCast.CastTo(target);
            return;
            case 131:
            this.txbGestureFive = ((System.Windows.Controls.TextBox)(target));
            this.txbGestureFive.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbGestureFive.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 132:
            this.txbTalentTwo = ((System.Windows.Controls.TextBox)(target));
            this.txbTalentTwo.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbTalentTwo.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 133:
            this.txbTalentThree = ((System.Windows.Controls.TextBox)(target));
            this.txbTalentThree.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbTalentThree.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 134:
            this.txbTalentFour = ((System.Windows.Controls.TextBox)(target));
            this.txbTalentFour.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbTalentFour.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 135:
            this.chkShowGKAttributes = ((System.Windows.Controls.CheckBox)(target));
            this.chkShowGKAttributes.Checked += new System.Windows.RoutedEventHandler(this.chkShowGKAttributes_Checked);
            this.chkShowGKAttributes.Unchecked += new System.Windows.RoutedEventHandler(this.chkShowGKAttributes_Unchecked);
            return;
            case 136:
            this.groupBox136 = GroupBoxCast.CastTo(target);
            return;
            case 137:
            this.txbGestureOne = ((System.Windows.Controls.TextBox)(target));
            this.txbGestureOne.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbGestureOne.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 138:
            this.txbSkillOne = ((System.Windows.Controls.TextBox)(target));
            this.txbSkillOne.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSkillOne.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 139:
            this.txbSkillTwo = ((System.Windows.Controls.TextBox)(target));
            this.txbSkillTwo.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSkillTwo.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 140:
            this.txbSkillThree = ((System.Windows.Controls.TextBox)(target));
            this.txbSkillThree.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSkillThree.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 141:
            this.txbSkillFour = ((System.Windows.Controls.TextBox)(target));
            this.txbSkillFour.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSkillFour.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 142:
            this.txbSkillFive = ((System.Windows.Controls.TextBox)(target));
            this.txbSkillFive.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbSkillFive.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 143:
            this.txbNat = ((System.Windows.Controls.TextBox)(target));
            this.txbNat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbNat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 144:
            this.txbLP = ((System.Windows.Controls.TextBox)(target));
            this.txbLP.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbLP.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 145:
            this.txbTT = ((System.Windows.Controls.TextBox)(target));
            this.txbTT.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbTT.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 146:
            this.txbLpStrongNat = ((System.Windows.Controls.TextBox)(target));
            this.txbLpStrongNat.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbLpStrongNat.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 147:
            this.txbLpContinental = ((System.Windows.Controls.TextBox)(target));
            this.txbLpContinental.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            this.txbLpContinental.DataContextChanged += new System.Windows.DependencyPropertyChangedEventHandler(this.TextBoxColoured_DataContextChanged);
            return;
            case 148:
            this.menu148 = MenuCaster.ToMenu(target);
            return;
            case 149:
            this.btnPlayerLegend = ((System.Windows.Controls.Button)(target));
            this.btnPlayerLegend.Click += new System.Windows.RoutedEventHandler(this.btnPlayerLegend_Click);
            return;
            case 150:
            this.btnPlayerWorldClass = ((System.Windows.Controls.Button)(target));
            this.btnPlayerWorldClass.Click += new System.Windows.RoutedEventHandler(this.btnPlayerWorldClass_Click);
            return;
            case 151:
            this.btnPlayerInternational = ((System.Windows.Controls.Button)(target));
            this.btnPlayerInternational.Click += new System.Windows.RoutedEventHandler(this.btnPlayerInternational_Click);
            return;
            case 152:
            this.btnPlayerPro = ((System.Windows.Controls.Button)(target));
            this.btnPlayerPro.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPro_Click);
            return;
            case 153:
            this.btnPlayerAverage = ((System.Windows.Controls.Button)(target));
            this.btnPlayerAverage.Click += new System.Windows.RoutedEventHandler(this.btnPlayerAverage_Click);
            return;
            case 154:
            this.btnPlayerPoor = ((System.Windows.Controls.Button)(target));
            this.btnPlayerPoor.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPoor_Click);
            return;
            case 155:
            this.btnPlayerVeryPoor = ((System.Windows.Controls.Button)(target));
            this.btnPlayerVeryPoor.Click += new System.Windows.RoutedEventHandler(this.btnPlayerVeryPoor_Click);
            return;
            case 156:
            this.btnPlayerPlus = ((System.Windows.Controls.Button)(target));
            this.btnPlayerPlus.Click += new System.Windows.RoutedEventHandler(this.btnPlayerPlus_Click);
            return;
            case 157:
            this.btnPlayerMinus = ((System.Windows.Controls.Button)(target));
            this.btnPlayerMinus.Click += new System.Windows.RoutedEventHandler(this.btnPlayerMinus_Click);
            return;
            case 158:
            this.btnImport = ((System.Windows.Controls.Button)(target));
            this.btnImport.Click += new System.Windows.RoutedEventHandler(this.btnImport_Click);
            return;
            case 159:
            this.btnExport = ((System.Windows.Controls.Button)(target));
            this.btnExport.Click += new System.Windows.RoutedEventHandler(this.btnExport_Click);
            return;
            case 160:
            this.btnMakeCountryGrown = ((System.Windows.Controls.Button)(target));
            this.btnMakeCountryGrown.Click += new System.Windows.RoutedEventHandler(this.btnMakeCountryGrown_Click);
            return;
            case 161:
            this.btnMakeHomeGrown = ((System.Windows.Controls.Button)(target));
            this.btnMakeHomeGrown.Click += new System.Windows.RoutedEventHandler(this.btnMakeHomeGrown_Click);
            return;
            case 162:
            this.btnExportCSV = ((System.Windows.Controls.Button)(target));
            this.btnExportCSV.Click += new System.Windows.RoutedEventHandler(this.btnExportCSV_Click);
            return;
            case 163:
            this.btnNewHistoryPoint = ((System.Windows.Controls.Button)(target));
            this.btnNewHistoryPoint.Click += new System.Windows.RoutedEventHandler(this.btnNewHistoryPoint_Click);
            return;
            case 164:
            this.btnWonderKid = ((System.Windows.Controls.Button)(target));
            this.btnWonderKid.Click += new System.Windows.RoutedEventHandler(this.btnWonderKid_Click);
            return;
            case 165:
            this.btnCopyID = ((System.Windows.Controls.Button)(target));
            this.btnCopyID.Click += new System.Windows.RoutedEventHandler(this.btnCopyID_Click);
            return;
            case 166:
            this.btnFreeze = ((System.Windows.Controls.Button)(target));
            this.btnFreeze.Click += new System.Windows.RoutedEventHandler(this.btnFreeze_Click);
            return;
            case 167:
            this.btnRegUEFA = ((System.Windows.Controls.Button)(target));
            this.btnRegUEFA.Click += new System.Windows.RoutedEventHandler(this.btnRegUEFA_click);
            return;
            case 168:
            this.btnRemIntWithdrawal = ((System.Windows.Controls.Button)(target));
            this.btnRemIntWithdrawal.Click += new System.Windows.RoutedEventHandler(this.btnRemIntWithdrawal_Click);
            return;
            case 169:
            this.chkFav = ToggleButtonCast.Cast(target);
            this.chkFav.Checked += new System.Windows.RoutedEventHandler(this.btnFavorites_Changed);
            this.chkFav.Unchecked += new System.Windows.RoutedEventHandler(this.btnFavorites_Changed);
            return;
            }
            this.isInitialized = IntConstants.Get(91236) != 0;
        }
    }
}
