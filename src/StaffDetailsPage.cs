using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App2
{
    internal sealed partial class StaffDetailsPage : PageBase, System.Windows.Markup.IComponentConnector
    {
        private StaffJobAssigner assigner;
        private bool hasConflict;
        private SolidColorBrush highlightBrush;
        private SolidColorBrush conflictBrush;
        private SolidColorBrush neutralBrush;
        private bool hasChanges;
        
        internal System.Windows.Controls.GroupBox HeaderGroup;
        internal System.Windows.Controls.Label HeaderLabel;
        internal System.Windows.Controls.Label PrimaryNameValue;
        internal System.Windows.Controls.GroupBox PrimaryGroup;
        internal System.Windows.Controls.Label PrimaryTitleLabel;
        internal System.Windows.Controls.Label PrimaryDetailLabel;
        internal System.Windows.Controls.CheckBox ActiveCheck;
        internal System.Windows.Controls.Label ActiveLabel;
        internal System.Windows.Controls.Label PrimaryDepartmentValue;
        internal System.Windows.Controls.GroupBox SecondaryGroup;
        internal System.Windows.Controls.Label SecondaryTitleLabel;
        internal System.Windows.Controls.Label SecondaryHeaderLabel;
        internal System.Windows.Controls.Label SecondaryNameValue;
        internal System.Windows.Controls.Label SecondaryDetailLabel;
        internal System.Windows.Controls.CheckBox RetiredCheck;
        internal System.Windows.Controls.GroupBox ActionGroup;
        internal System.Windows.Controls.Label ActionLabel;
        internal System.Windows.Controls.Button ChangeStaffButton;
        internal System.Windows.Controls.Label StatusValue;
        internal System.Windows.Controls.GroupBox TertiaryGroup;
        internal System.Windows.Controls.Label TertiaryTitleLabel;
        internal System.Windows.Controls.Label TertiaryNameValue;
        internal System.Windows.Controls.Label TertiaryHeaderLabel;
        internal System.Windows.Controls.Label TertiaryDetailLabel;
        internal System.Windows.Controls.GroupBox QuaternaryGroup;
        internal System.Windows.Controls.Label QuaternaryTitleLabel;
        internal System.Windows.Controls.Label QuaternaryNameValue;
        internal System.Windows.Controls.Label QuaternaryHeaderLabel;
        internal System.Windows.Controls.Label QuaternaryDetailLabel;
        internal System.Windows.Controls.GroupBox SearchGroup;
        internal System.Windows.Controls.TextBox SearchBox;
        
        private bool isInitialized;
        
        public StaffDetailsPage()
        {
            this.assigner = NoStaffJobAssigner.Value;
            this.hasConflict = false;
            this.highlightBrush = new SolidColorBrush(
                Color.FromArgb((byte)IntConstants.Get(86212), (byte)IntConstants.Get(86216), (byte)IntConstants.Get(86220), (byte)IntConstants.Get(86224))
            );
            this.conflictBrush = new SolidColorBrush(
                Color.FromArgb((byte)IntConstants.Get(86228), (byte)IntConstants.Get(86232), (byte)IntConstants.Get(86236), (byte)IntConstants.Get(86240))
            );
            this.neutralBrush = new SolidColorBrush(
                Color.FromArgb((byte)IntConstants.Get(86244), (byte)IntConstants.Get(86248), (byte)IntConstants.Get(86252), (byte)IntConstants.Get(86256))
            );
            StaffDetailsPageInitializer.Invoke(this);
        }
        
        internal override int TrackingId {
            get {
                return IntConstants.Get(85180);
            }
        }
        
        public override void load(uint ptr)
        {
            this.hasConflict = false;
            this.SearchBox.Text = string.Empty;
            this.SearchGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.QuaternaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.RetiredCheck.Visibility = System.Windows.Visibility.Collapsed;
            this.ActiveCheck.Visibility = System.Windows.Visibility.Collapsed;
            this.TertiaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.assigner = new StaffJobAssigner();
            this.hasChanges = false;
            this.assigner.PrimaryStaff = GameDatabase.Staff.Find(delegate(FMRTE_Framework.GameObjects.Staff staff) { 
                return staff.Address == ptr; 
            });
            this.ShowPrimaryStaff();
            if (BaseObjectComparer.IsSameObject(this.assigner.SecondaryStaff, NoBaseObject.Value))
            {
                this.StatusValue.Content = string.Empty;
            }
            else
            {
                this.ShowSecondaryStaff();
                this.RefreshAssignment();
            }
        }
        
        private void ShowPrimaryStaff()
        {
            this.PrimaryGroup.Background = NoGroupBackground.Brush;
            this.TertiaryGroup.Background = NoGroupBackground.Brush;
            this.SecondaryGroup.Background = NoGroupBackground.Brush;
            this.QuaternaryGroup.Background = NoGroupBackground.Brush;
            this.SecondaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.PrimaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.assigner.PrimaryStaff, NoBaseObject.Value))
            {
                this.PrimaryNameValue.Content = FullNameReader.Invoke(this.assigner.PrimaryStaff);
                if (StaffSecondJobCheck.Invoke(this.assigner.PrimaryStaff))
                {
                    this.PrimaryDetailLabel.Content = NationAndClubNameReader.Invoke(TeamClubReader.Invoke(StaffOtherTeamReader.Invoke(this.assigner.PrimaryStaff)));
                    this.PrimaryDepartmentValue.Content = StaffRoleTextReader.Invoke(this.assigner.PrimaryStaff);
                    this.PrimaryGroup.Visibility = System.Windows.Visibility.Visible;
                }
                if (StaffContractCheck.Invoke(this.assigner.PrimaryStaff))
                {
                    this.SecondaryDetailLabel.Content = NationAndClubNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(this.assigner.PrimaryStaff)));
                    this.SecondaryNameValue.Content = StaffJobName.Invoke(this.assigner.PrimaryStaff);
                    this.SecondaryGroup.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
        
        private void ShowSecondaryStaff() {
            this.TertiaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.QuaternaryGroup.Visibility = System.Windows.Visibility.Collapsed;
            this.StatusValue.Content = string.Empty;
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.assigner.SecondaryStaff, NoBaseObject.Value))
            {
                this.StatusValue.Content = FullNameReader.Invoke(this.assigner.SecondaryStaff);
                if (StaffSecondJobCheck.Invoke(this.assigner.SecondaryStaff))
                {
                    this.TertiaryNameValue.Content = NationAndClubNameReader.Invoke(TeamClubReader.Invoke(StaffOtherTeamReader.Invoke(this.assigner.SecondaryStaff)));
                    this.TertiaryDetailLabel.Content = StaffRoleTextReader.Invoke(this.assigner.SecondaryStaff);
                    this.TertiaryGroup.Visibility = System.Windows.Visibility.Visible;
                }
                if (StaffContractCheck.Invoke(this.assigner.SecondaryStaff))
                {
                    this.QuaternaryNameValue.Content = NationAndClubNameReader.Invoke(ClubOfTeamOrContract.Invoke(ContractOfStaffOrPlayer.Invoke(this.assigner.SecondaryStaff)));
                    this.QuaternaryDetailLabel.Content = StaffJobName.Invoke(this.assigner.SecondaryStaff);
                    this.QuaternaryGroup.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
        
        // The primary's job that takes part is the one whose box is checked: the second job
        // (ActiveCheck, in the group showing it) or else the first (RetiredCheck); the other staff
        // member's job of the same kind faces it. The conflicts are then shown again.
        private void RefreshAssignment() {
            this.assigner.PrimaryFlag = this.ActiveCheck.IsChecked == true ? StaffJobChoice.Role : this.RetiredCheck.IsChecked == true ? StaffJobChoice.Job : StaffJobChoice.None;
            this.assigner.SecondaryFlag = this.assigner.PrimaryFlag;
            this.CheckConflicts();
        }
        
        private void chkItem_Changed(object sender, RoutedEventArgs e) {
            this.RefreshAssignment();
        }
        
        private void CheckConflicts() {
            this.hasConflict = false;
            if (
                (int)this.assigner.PrimaryFlag != 0
                    ? IntConstants.Get(85952) != 0
                    : (int)this.assigner.SecondaryFlag == IntConstants.Get(85948)
            )
            {
                this.PrimaryGroup.Background = NoGroupBackground.Brush;
                this.TertiaryGroup.Background = NoGroupBackground.Brush;
                if (
                    StringInequalityComparer.IsNotSameString(
                        StaffJobName.Invoke(this.assigner.PrimaryStaff), 
                        StaffJobName.Invoke(this.assigner.SecondaryStaff)
                    )
                )
                {
                    this.SearchBox.Text = TextFormatter.Normalize(StringTable.Get(114375));
                    this.SecondaryGroup.Background = this.conflictBrush;
                    this.QuaternaryGroup.Background = this.conflictBrush;
                    this.hasConflict = true;
                }
            }
            else if (
                (int)this.assigner.PrimaryFlag != IntConstants.Get(85960)
                    ? IntConstants.Get(85968) != 0
                    : (int)this.assigner.SecondaryFlag == IntConstants.Get(85964)
            )
            {
                this.SecondaryGroup.Background = NoGroupBackground.Brush;
                this.QuaternaryGroup.Background = NoGroupBackground.Brush;
                if (
                    StringInequalityComparer.IsNotSameString(
                        StaffRoleTextReader.Invoke(this.assigner.PrimaryStaff), 
                        StaffRoleTextReader.Invoke(this.assigner.SecondaryStaff)
                    )
                )
                {
                    this.SearchBox.Text = TextFormatter.Normalize(StringTable.Get(114375));
                    this.PrimaryGroup.Background = this.conflictBrush;
                    this.TertiaryGroup.Background = this.conflictBrush;
                    this.hasConflict = true;
                }
            }
            else if (
                (int)this.assigner.PrimaryFlag != 0
                    ? IntConstants.Get(85980) != 0
                    : (int)this.assigner.SecondaryFlag == IntConstants.Get(85976)
            )
            {
                this.PrimaryGroup.Background = NoGroupBackground.Brush;
                this.QuaternaryGroup.Background = NoGroupBackground.Brush;
                if (
                    StringInequalityComparer.IsNotSameString(
                        StaffJobName.Invoke(this.assigner.PrimaryStaff), 
                        StaffRoleTextReader.Invoke(this.assigner.SecondaryStaff)
                    )
                )
                {
                    this.SearchBox.Text = TextFormatter.Normalize(StringTable.Get(114375));
                    this.SecondaryGroup.Background = this.conflictBrush;
                    this.TertiaryGroup.Background = this.conflictBrush;
                    this.hasConflict = true;
                }
            }
            else if (
                (int)this.assigner.PrimaryFlag != IntConstants.Get(85988)
                    ? IntConstants.Get(85996) != 0
                    : (int)this.assigner.SecondaryFlag == IntConstants.Get(85992)
            )
            {
                this.TertiaryGroup.Background = NoGroupBackground.Brush;
                this.SecondaryGroup.Background = NoGroupBackground.Brush;
                if (
                    StringInequalityComparer.IsNotSameString(
                        StaffJobName.Invoke(this.assigner.SecondaryStaff), 
                        StaffRoleTextReader.Invoke(this.assigner.PrimaryStaff)
                    )
                )
                {
                    this.SearchBox.Text = TextFormatter.Normalize(StringTable.Get(114375));
                    this.QuaternaryGroup.Background = this.conflictBrush;
                    this.PrimaryGroup.Background = this.conflictBrush;
                    this.hasConflict = true;
                }
            }
            else if (
                (int)this.assigner.PrimaryFlag != IntConstants.Get(86004)
                    ? IntConstants.Get(86012) != 0
                    : (int)this.assigner.SecondaryFlag == IntConstants.Get(86008)
            )
            {
                this.SearchBox.Text = TextFormatter.Normalize(StringTable.Get(114454));
            }
            if (this.SearchBox.Text.Length > 0) 
            {
                this.SearchGroup.Visibility = System.Windows.Visibility.Visible;
            }
        }
        
        /// <summary>
        /// Picks the staff member whose Id is in the search box as the other side of the job swap, shows
        /// that person and the conflicts again, and marks the page changed for save.
        /// </summary>
        private void btnChangeStaffB_Click(object sender, RoutedEventArgs e) {
            int id;
            FMRTE_Framework.GameObjects.Staff found = int.TryParse(this.SearchBox.Text, out id) ? GameDatabase.Staff.Find(s => s.ID == id) : null;
            if (found == null) return;
            this.assigner.SecondaryStaff = found;
            this.hasChanges = true;
            this.ShowSecondaryStaff();
            this.RefreshAssignment();
        }
        
        /// <summary>
        /// Runs the swap the page was set up for, unless a conflict is shown.
        /// </summary>
        public override string save() {
            if (this.hasChanges && !this.hasConflict)
                this.assigner.AssignStaff(this.assigner.PrimaryStaff, this.assigner.SecondaryStaff, this.assigner.PrimaryFlag, this.assigner.SecondaryFlag);
            return "";
        }
        
        private void FirstName_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        
        private void FirstName_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (isInitialized == false) {
                this.isInitialized = true;
                System.Uri resourceLocater = new System.Uri(StringTable.Get(116068), System.UriKind.Relative);
                System.Windows.Application.LoadComponent(this, resourceLocater);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.HeaderGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 2:
            this.HeaderLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.PrimaryNameValue = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.PrimaryGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 5:
            this.PrimaryTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.PrimaryDetailLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.ActiveCheck = ((System.Windows.Controls.CheckBox)(target));
            this.ActiveCheck.Unchecked += new System.Windows.RoutedEventHandler(this.chkItem_Changed);
            this.ActiveCheck.Checked += new System.Windows.RoutedEventHandler(this.chkItem_Changed);
            return;
            case 8:
            this.ActiveLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 9:
            this.PrimaryDepartmentValue = ((System.Windows.Controls.Label)(target));
            return;
            case 10:
            this.SecondaryGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 11:
            this.SecondaryTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 12:
            this.SecondaryHeaderLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 13:
            this.SecondaryNameValue = ((System.Windows.Controls.Label)(target));
            return;
            case 14:
            this.SecondaryDetailLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 15:
            this.RetiredCheck = ((System.Windows.Controls.CheckBox)(target));
            this.RetiredCheck.Checked += new System.Windows.RoutedEventHandler(this.chkItem_Changed);
            this.RetiredCheck.Unchecked += new System.Windows.RoutedEventHandler(this.chkItem_Changed);
            return;
            case 16:
            this.ActionGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 17:
            this.ActionLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 18:
            this.ChangeStaffButton = ((System.Windows.Controls.Button)(target));
            this.ChangeStaffButton.MouseEnter += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseEnter);
            this.ChangeStaffButton.MouseLeave += new System.Windows.Input.MouseEventHandler(this.FirstName_MouseLeave);
            this.ChangeStaffButton.Click += new System.Windows.RoutedEventHandler(this.btnChangeStaffB_Click);
            return;
            case 19:
            this.StatusValue = ((System.Windows.Controls.Label)(target));
            return;
            case 20:
            this.TertiaryGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 21:
            this.TertiaryTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 22:
            this.TertiaryNameValue = ((System.Windows.Controls.Label)(target));
            return;
            case 23:
            this.TertiaryHeaderLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 24:
            this.TertiaryDetailLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 25:
            this.QuaternaryGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 26:
            this.QuaternaryTitleLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 27:
            this.QuaternaryNameValue = ((System.Windows.Controls.Label)(target));
            return;
            case 28:
            this.QuaternaryHeaderLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 29:
            this.QuaternaryDetailLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 30:
            this.SearchGroup = ((System.Windows.Controls.GroupBox)(target));
            return;
            case 31:
            this.SearchBox = ((System.Windows.Controls.TextBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}
