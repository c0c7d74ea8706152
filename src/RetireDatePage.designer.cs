namespace App2 {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// RetireDatePage
    /// </summary>
    internal sealed partial class RetireDatePage : PageBase, System.Windows.Markup.IComponentConnector {

        FMRTE_Framework.GameObjects.Person person;
        FMRTE_Framework.GameObjects.Retire r;
        
        internal System.Windows.Controls.GroupBox RetireGroupBox;
        
        internal System.Windows.Controls.Label RetireDateLabel;
        
        internal System.Windows.Controls.Label RetireDateCaptionLabel;
        
        internal System.Windows.Controls.Button ChangePlayerButton;

        internal System.Windows.Controls.Label PlayerNameLabel;
        
        internal System.Windows.Controls.TextBox RetireDateTextBox;
        bool isInitialized;

        public RetireDatePage() {
            RetireDatePageInitializer.Initialize(this);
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
            System.Uri resourceLocator = new System.Uri(StringTable.Get(149686), System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            int id = connectionId;
            switch (id) {
            case 1:
                this.RetireGroupBox = ((System.Windows.Controls.GroupBox)(target));
                return;
            case 2:
                this.RetireDateLabel = ((System.Windows.Controls.Label)(target));
                return;
            case 3:
                this.RetireDateCaptionLabel = ((System.Windows.Controls.Label)(target));
                return;
            case 4:
                this.ChangePlayerButton = ((System.Windows.Controls.Button)(target));
            
            #line 67 "DetailedStaffUC.xaml"
                this.ChangePlayerButton.Click += new System.Windows.RoutedEventHandler(this.btnChangePlayer_Click);
            
            #line default
            #line hidden
                return;
            case 5:
                this.PlayerNameLabel = ((System.Windows.Controls.Label)(target));
                return;
            case 6:
                this.RetireDateTextBox = ((System.Windows.Controls.TextBox)(target));
                return;
            }
            this.isInitialized = true;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate ResolveHandler(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        /// <summary>
        /// The tracking id about this class
        /// </summary>
        internal override int TrackId {
            get {
                return IntConstants.Get(97788);
            }
        }
        
        /// <summary>
        /// Loads the given person (by pointer)
        /// </summary>
        /// <param name="ptr">The person</param>
        public override void Load(uint ptr) {
            person = PersonAtAddress.FromPointer(ptr);
            try {
                if (BaseObjectComparer.IsSameObject(PersonRetirementFinder.GetRetire(person), NoBaseObject.Value)) {
                    this.RetireGroupBox.Visibility = (System.Windows.Visibility)IntConstants.Get(97792);
                    return;
                }
                r = PersonRetirementFinder.GetRetire(person);
                this.RetireGroupBox.Visibility = (System.Windows.Visibility)IntConstants.Get(97796);
                this.RetireDateTextBox.Text = SingletonSixtyThree.GetRetireDate(r).Date.ToString(StringTable.Get(87636), System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)));
                this.PlayerNameLabel.Content = FullNameReader.GetName(person);
            }
            catch (Exception) {
            }
        }
        
        /// <summary>
        /// Saves the changes of the current person.
        /// </summary>
        public override string Save() {
            ListViewHelpers.Log(IntConstants.Get(97800), this);
            System.DateTime dt;
            if (System.DateTime.TryParse(this.RetireDateTextBox.Text, System.Globalization.CultureInfo.CreateSpecificCulture(StringTable.Get(3432)), (System.Globalization.DateTimeStyles)IntConstants.Get(97804), out dt)) {
                SingletonThree.SetRetireDate(r, dt);
                RetireJoinSetter.SetJoin(r, PersonIdReader.GetJoin(person));
            }
            else {
                SingletonSeventy.SetIsRetired(person, IntConstants.Get(97808) != 0);
                SingletonThree.SetRetireDate(r, new System.DateTime(IntConstants.Get(97812), IntConstants.Get(97816), IntConstants.Get(97820)));
                RetiredDateSetter.SetRetiredDate(r, new System.DateTime(IntConstants.Get(97824), IntConstants.Get(97828), IntConstants.Get(97832)));
                RetireJoinSetter.SetJoin(r, IntConstants.Get(97836));
            }
            return TextFormatter.Normalize(StringTable.Get(149581));
        }
        
    }
}
