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
    /// NationTransferPreferenceUserControl
    /// </summary>
    internal sealed class NationTransferWindow : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #pragma warning disable 1591
        
        internal App2.NationTransferWindow Root;
        
        internal System.Windows.Controls.ComboBox NationComboBox;
        
        internal System.Windows.Controls.TextBox FirstTextBox;
        
        internal System.Windows.Controls.TextBox SecondTextBox;
        
        internal System.Windows.Controls.TextBox ThirdTextBox;
        
        internal System.Windows.Controls.TextBox FourthTextBox;
        
        #pragma warning restore 1591

        private bool isInitialized;



        private FMRTE_Framework.GameObjects.NationTransferPreference currentTactics = null;


        /// <summary>
        /// NationTransferPreferenceUserControl Constructor
        /// </summary>
        public NationTransferWindow() {
            InitializeComponent();
        }




        #region Events

        #endregion



        private void LoadNations() {
            NationComboBox.ItemsSource = null;
            NationComboBox.Items.Clear();
            NationComboBox.ItemsSource = GameDatabase.Nations
                                               .OrderBy(c => c.Name)
                                               .ToList();
            NationComboBox.DisplayMemberPath = "Name";
            NationComboBox.SelectedValuePath = "ID";
        }

        public void SetPreference(FMRTE_Framework.GameObjects.NationTransferPreference preference) {
            currentTactics = preference;
            LoadNations();
            FourthTextBox.DataContext = currentTactics;
            FourthTextBox.SetBinding(TextBox.TextProperty, new Binding("Percent") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            ThirdTextBox.DataContext = currentTactics;
            ThirdTextBox.SetBinding(TextBox.TextProperty, new Binding("Modifier") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            FirstTextBox.DataContext = currentTactics;
            FirstTextBox.SetBinding(TextBox.TextProperty, new Binding("Id") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            SecondTextBox.DataContext = currentTactics;
            SecondTextBox.SetBinding(TextBox.TextProperty, new Binding("MaxImmigrationPercent") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            NationComboBox.SelectedValue = currentTactics.Nation.ID;
        }

        public void SavePreference() {
            try {
                currentTactics.Nation = (FMRTE_Framework.GameObjects.Nation)NationComboBox.SelectedItem;
                ListViewHelpers.Refresh(IntConstants.Get(79904), this);
            }
            catch {
            }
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
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/Views/ChangeMilitaryPreferences/NationTransferPreferenceUserContro" +
                    "l.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\ChangeMilitaryPreferences\NationTransferPreferenceUserControl.xaml"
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
            this.Root = ((App2.NationTransferWindow)(target));
            return;
            case 2:
            this.NationComboBox = ((System.Windows.Controls.ComboBox)(target));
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
            case 6:
            this.FourthTextBox = ((System.Windows.Controls.TextBox)(target));
            return;
            }
            this.isInitialized = true;
        }
    }
}
