using System;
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
using System.Windows.Shell;


namespace App2 {
    /// <summary>
    /// TrainingPositionView
    /// </summary>
    internal sealed partial class TrainingPositionView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        internal App2.TrainingPositionView RootElement;
        
        internal System.Windows.Controls.Label PositionLabel;
        
        internal System.Windows.Controls.TextBox PositionTextBox;
        
        private bool isInitialized;
        
        public FMRTE_Framework.GameObjects.TrainingNewPosition Position = TrainingPositionHolder.Value;
        
        public TrainingPositionView() {
            TrainingPositionViewInitializer.Invoke(this);
        }
        
        public void DisplayPosition() {
            if (BaseObjectEqualityComparer.AreDifferentBaseObjects(this.Position, NoBaseObject.Value)) {
                string positionText = TrainingPositionReader.Call(this.Position).ToString();
                this.PositionLabel.Content = TextFormatter.Normalize(StringJoiner.JoinThreeStrings(StringTable.GetString(88711), positionText, StringTable.GetString(6299)), positionText);
                this.PositionTextBox.DataContext = this.Position;
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding(StringTable.GetString(3655));
                binding.UpdateSourceTrigger = (System.Windows.Data.UpdateSourceTrigger)IntConstants.Get(79748);
                this.PositionTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
                ListViewHelpers.Register(this.PositionTextBox);
            }
        }
        
        public void ReportLoadErrorAsync() {
            try {
                ListViewHelpers.Apply(IntConstants.Get(79752), this);
            } catch (System.Exception ex) {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(
                    (System.Windows.Threading.DispatcherPriority)IntConstants.Get(79756),
                    new System.Windows.Threading.DispatcherOperationCallback(delegate(object arg) {
                        System.Windows.MessageBox.Show(StringTable.GetString(106716), StringTable.GetString(182906), (System.Windows.MessageBoxButton)IntConstants.Get(118619), (System.Windows.MessageBoxImage)IntConstants.Get(118623));
                        return ObjectHolder.Value;
                    }),
                    ObjectHolder.Value);
                MainWindow4.LogError(ex);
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
            System.Uri resourceLocater = new System.Uri("/FMRTE;component/trainingnewposition_uc.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.RootElement = ((App2.TrainingPositionView)(target));
            return;
            case 2:
            this.PositionLabel = ((System.Windows.Controls.Label)(target));
            return;
            case 3:
            this.PositionTextBox = ((System.Windows.Controls.TextBox)(target));
            this.PositionTextBox.LostFocus += new System.Windows.RoutedEventHandler(this.TextBoxColoured_LostFocus);
            return;
            }
            this.isInitialized = true;
        }
    }
}
