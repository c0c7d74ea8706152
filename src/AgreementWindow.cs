namespace App2
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;


    /// <summary>
    /// AgreementSettingsUserControl
    /// </summary>
    internal sealed class AgreementWindow : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #pragma warning disable 1591
        
        internal App2.AgreementWindow Root;
        
        internal System.Windows.Controls.ComboBox AgreementComboBox;
        
        #pragma warning restore 1591

        private bool isInitialized;



        private FMRTE_Framework.GameObjects.AgreementInfo currentAgreement = null;


        /// <summary>
        /// AgreementSettingsUserControl Constructor
        /// </summary>
        public AgreementWindow() {
            InitializeComponent();
        }


        #region Events




        #endregion
        
        public void SetAgreement(uint agreementId) {
            currentAgreement = new FMRTE_Framework.GameObjects.AgreementInfo(agreementId);
            LoadAgreements();
            AgreementComboBox.SelectedValue = currentAgreement.Agreement.ID;
        }
        private void LoadAgreements() {
            AgreementComboBox.ItemsSource = null;
            AgreementComboBox.Items.Clear();
            AgreementComboBox.ItemsSource = GameDatabase.Agreements
                                               .OrderBy(c => c.Name)
                                               .ToList();
            AgreementComboBox.DisplayMemberPath = "Name";
            AgreementComboBox.SelectedValuePath = "ID";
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
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/Views/Diplomacy/AgreementSettingsUserControl.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Diplomacy\AgreementSettingsUserControl.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Root = ((App2.AgreementWindow)(target));
            return;
            case 2:
            this.AgreementComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}
