namespace App2
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// ContinentTransferPreferenceUserControl
    /// </summary>
    internal sealed class ContinentTransferWindow : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #pragma warning disable 1591
        
        internal App2.ContinentTransferWindow Root;
        
        internal System.Windows.Controls.ComboBox ContinentComboBox;
        
        internal System.Windows.Controls.TextBox FirstTextBox;
        
        internal System.Windows.Controls.TextBox SecondTextBox;
        
        internal System.Windows.Controls.TextBox ThirdTextBox;
        
        #pragma warning restore 1591

        private bool isInitialized;



        private FMRTE_Framework.GameObjects.ContinentTransferPreference currentTactics = null;


        /// <summary>
        /// ContinentTransferPreferenceUserControl Constructor
        /// </summary>
        public ContinentTransferWindow() {
            InitializeComponent();
        }


        #region Events




        #endregion



        private void LoadContinents() {
            ContinentComboBox.ItemsSource = null;
            ContinentComboBox.Items.Clear();
            ContinentComboBox.ItemsSource = GameDatabase.Continents
                                               .OrderBy(c => c.Name)
                                               .ToList();
            ContinentComboBox.DisplayMemberPath = "Name";
            ContinentComboBox.SelectedValuePath = "ID";
        }

        public void SetPreference(FMRTE_Framework.GameObjects.ContinentTransferPreference preference) {
            currentTactics = preference;
            LoadContinents();
            ThirdTextBox.DataContext = currentTactics;
            ThirdTextBox.SetBinding(TextBox.TextProperty, new Binding("Percent") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            SecondTextBox.DataContext = currentTactics;
            SecondTextBox.SetBinding(TextBox.TextProperty, new Binding("Modifier") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            FirstTextBox.DataContext = currentTactics;
            FirstTextBox.SetBinding(TextBox.TextProperty, new Binding("Id") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            ContinentComboBox.SelectedValue = currentTactics.Continent.ID;
        }

        public void SavePreference() {
            try {
                currentTactics.Continent = (FMRTE_Framework.GameObjects.Continent)ContinentComboBox.SelectedItem;
                ListViewHelpers.Refresh(IntConstants.Get(79868), this);
            }
            catch {}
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
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/Views/ChangeMilitaryPreferences/ContinentTransferPreferenceUserC" +
                    "ontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\ChangeMilitaryPreferences\ContinentTransferPreferenceUserControl.xaml"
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
            this.Root = ((App2.ContinentTransferWindow)(target));
            return;
            case 2:
            this.ContinentComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 3:
            this.FirstTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 4:
            this.SecondTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 5:
            this.ThirdTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}
