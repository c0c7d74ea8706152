#pragma warning disable 1591

namespace App2 {
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    
    
    /// <summary>
    /// StaffDetails
    /// </summary>
    internal sealed partial class ConnectedPage : PageBase, System.Windows.Markup.IComponentConnector {

        public override string Save() {
            
            #line 352 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            bool a = false;
            
            #line default
            #line hidden
            
            #line 353 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if (MainWindow4.freezer.IsFrozen(CurrentStaff)) {
                
                #line 355 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                MainWindow4.freezer.Unfreeze(CurrentStaff);
                
                #line 357 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                a = true;
            }
            
            #line 360 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if (useAlternateLayout) {
                
                #line 366 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103631), technicalSkillsGroup);
                
                #line 367 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103635), attackingSkillsGroup);
                
                #line 368 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103639), physicalSkillsGroup);
                
                #line 369 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103643), passingSkillsGroup);
                
                #line 370 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103647), defendingSkillsGroup);
                
                #line 371 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103651), mentalSkillsGroup);
            }
            else {
                
                #line 373 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103655), technicalSkillsGroup);
                
                #line 374 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103659), attackingSkillsGroup);
                
                #line 375 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103663), physicalSkillsGroup);
                
                #line 376 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103667), passingSkillsGroup);
                
                #line 377 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103671), goalkeepingSkillsGroup);
                
                #line 378 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103675), mentalSkillsGroup);
                
                #line 379 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103679), tacticsGroup);
                
                #line 380 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103683), fitnessGroup);
                
                #line 381 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103687), setPieceSkillsGroup);
                
                #line 382 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                ListViewHelpers.SaveGroup(IntConstants.Get(103691), coachingGroup);
            }
            
            #line 385 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if ((firstNameTextBox.Text.Equals(PersonFirstNameReader.Invoke(CurrentStaff), StringComparison.CurrentCulture) == false)) {
                
                #line 387 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                PersonFirstNameSetter.Invoke(CurrentStaff, firstNameTextBox.Text);
            }
            
            #line default
            #line hidden
            
            #line 390 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if ((lastNameTextBox.Text.Equals(PersonFirstNameReader.Invoke(CurrentStaff), StringComparison.CurrentCulture) == false)) {
                
                #line 392 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                PersonSecondNameSetter.Invoke(CurrentStaff, lastNameTextBox.Text);
            }
            
            #line default
            #line hidden
            
            #line 394 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if ((commonNameTextBox.Text.Equals(PersonFirstNameReader.Invoke(CurrentStaff), StringComparison.CurrentCulture) == false)) {
                
                #line 396 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                SingletonSixtyNine.Invoke(CurrentStaff, commonNameTextBox.Text);
            }
            
            #line default
            #line hidden
            
            #line 398 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            StaffSexSetter.Invoke(CurrentStaff, ((FMRTE_Framework.GameObjects.PersonSex)(sexComboBox.SelectedValue)));
            
            #line default
            #line hidden
            
            #line 399 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            CoachingQualificationsSetter.Invoke(CurrentStaff, ((FMRTE_Framework.GameObjects.CoachingQualificationsEnum)(qualificationsComboBox.SelectedValue)));
            
            #line default
            #line hidden
            
            #line 401 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            System.DateTime d;
            
            #line default
            #line hidden
            
            #line 402 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if (System.DateTime.TryParse(birthDateTextBox.Text, System.Globalization.CultureInfo.CreateSpecificCulture("EN-US"), System.Globalization.DateTimeStyles.AssumeLocal, out d)) {
                
                #line 404 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                DateOfBirthSetter.Invoke(CurrentStaff, d);
            }
            
            #line default
            #line hidden
            
            #line 407 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            PersonNationSetter.Invoke(CurrentStaff, NationCast.ToNation(NationComboBox.SelectedItem));
            
            #line default
            #line hidden
            
            #line 409 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            if (a) {
                
                #line 411 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                MainWindow4.freezer.Freeze(CurrentStaff);
            }
            
            #line default
            #line hidden
            
            #line 413 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            return TextFormatter.Normalize("");
            
            #line default
            #line hidden
        }

        private void FirstName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 453 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            firstNameHelpButton.Visibility = System.Windows.Visibility.Visible;
            
            #line default
            #line hidden
        }

        private void FirstName_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 457 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            firstNameHelpButton.Visibility = System.Windows.Visibility.Hidden;
            
            #line default
            #line hidden
        }

        private void LastName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 468 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            lastNameHelpButton.Visibility = System.Windows.Visibility.Visible;
            
            #line default
            #line hidden
        }

        private void LastName_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 472 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            lastNameHelpButton.Visibility = System.Windows.Visibility.Hidden;
            
            #line default
            #line hidden
        }

        private void CommonName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 482 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            commonNameHelpButton.Visibility = System.Windows.Visibility.Visible;
            
            #line default
            #line hidden
        }

        private void CommonName_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            
            #line 486 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            commonNameHelpButton.Visibility = System.Windows.Visibility.Hidden;
            
            #line default
            #line hidden
        }

        private void ConfigureGroupVisibility() {
            
            #line 555 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103747), physicalSkillsGroup);
            
            #line default
            #line hidden
            
            #line 556 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103751), mentalSkillsGroup);
            
            #line default
            #line hidden
            
            #line 557 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103755), goalkeepingSkillsGroup);
            
            #line default
            #line hidden
            
            #line 558 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103759), coachingGroup);
            
            #line default
            #line hidden
            
            #line 559 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103763), fitnessGroup);
            
            #line default
            #line hidden
            
            #line 560 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103767), tacticsGroup);
            
            #line default
            #line hidden
            
            #line 561 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103771), setPieceSkillsGroup);
            
            #line default
            #line hidden
            
            #line 562 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            ListViewHelpers.ConfigureGroup(IntConstants.Get(103775), defendingSkillsGroup);
            
            #line default
            #line hidden
        }

        private void btnFreeze_Click(object sender, System.Windows.RoutedEventArgs e) {
            try {
                
                #line 583 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                if (LicenseManager.GetInstance().IsRestricted(false, false)) {
                    
                    #line default
                    #line hidden
                    
                    #line 585 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    return;
                }
                
                #line 586 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                if ((MainWindow4.freezer == NoFreezer.Value)) {
                    
                    #line default
                    #line hidden
                    
                    #line 587 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    return;
                }
                
                #line default
                #line hidden
                
                #line 589 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                if ((MainWindow4.freezer.IsFrozen(CurrentStaff) == true)) {
                    
                    #line default
                    #line hidden
                    
                    #line 593 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    MainWindow4.freezer.Unfreeze(CurrentStaff);
                    
                    #line 595 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    freezeButton.Content = TextFormatter.Normalize("Freeze");
                }
                else {
                    
                    #line 599 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    MainWindow4.freezer.Freeze(CurrentStaff);
                    
                    #line 601 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                    freezeButton.Content = TextFormatter.Normalize("Unfreeze");
                }
            }
            catch (System.Exception) {
                
                #line 604 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                freezeButton.Content = TextFormatter.Normalize("Unfreeze");
            }
        }
        
        public System.Windows.Input.ICommand IncreaseAttributesCommand {
            get {
                
                #line 611 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                return this._increaseAttributesCommand ?? (
                this._increaseAttributesCommand = new RelayCommand(param => 
                   {
                       HandleSelectionChanged(param);
                   }, true));
            }
        }
        
        public System.Windows.Input.ICommand DecreaseAttributesCommand {
            get {
                
                #line 620 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
                return this._decreaseAttributesCommand ?? (
                this._decreaseAttributesCommand = new RelayCommand(param => 
                   {
                       HandleStaffChanged(param);
                   }, true));
            }
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (isComponentInitialized) {
                return;
            }
            isComponentInitialized = true;
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/controls/dialogsmanagement/staffdetail.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Controls\DialogsManagement\StaffDetail.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate CreateEventDelegate(Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
    }
}

#pragma warning restore 1591
