/*
 * Loads one game person into the page: Load looks the id up, hands the chosen record to the view
 * model, then binds each of the fifteen text boxes to the view model's page information and
 * finally applies the colour legend and the colour preferences. All binding paths and update
 * triggers come from the StringTable and IntConstants lookups, so the markup itself holds no
 * bindings. Load must run before the boxes show any data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class PlayerPage : PageBase
    {
        
        /// <summary>
        /// Holds the record last chosen by Load; it is set twice when the first lookup is replaced.
        /// </summary>
        private Player PlayerInfo;

        public PlayerPage()
        {
            InitializeComponent();
        }

        internal override int PageId
        {
            get { return IntConstants.Get(105427); }
        }

        /// <summary>
        /// Any exception anywhere in the body is caught below, so a failure part-way leaves the
        /// later boxes without a binding and skips the colour steps.
        /// </summary>
        public override void Load(uint ptr)
        {
            try
            {
                // The id is first matched against the PlayerStaffLinks collection, and that match
                // is kept unless the check below replaces it.
                Player player = GameDatabase.PlayerStaffLinks.Find(x => x.PlayerId == ptr);

                this.PlayerInfo = player;
                // When the comparer reports that the linked match is
                // NoBaseObject.Value, the record is looked up again by the same id in
                // GameDatabase.Players.
                if (BaseObjectComparer.IsSameObject(player, NoBaseObject.Value))
                {
                    this.PlayerInfo = GameDatabase.Players.Find(x => x.PlayerId == ptr);
                }
                // The same record goes through PositionsAndPlayerStaticCopy.Wrap for both arguments, so the
                // view model always gets two wraps of one object.
                ViewModel.Load(PositionsAndPlayerStaticCopy.Wrap(this.PlayerInfo), PositionsAndPlayerStaticCopy.Wrap(this.PlayerInfo));

                // Each box follows the same two steps: setting DataContext raises the
                // TextBoxColoured_DataContextChanged handler wired in the markup, and the binding
                // path is then resolved against PageInformation. The boxes are bound out of
                // numeric order, each with its own path and trigger constant.
                this.ValueTextBox1.DataContext = ViewModel.PageInformation;
                this.ValueTextBox1.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(161917)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105431) });

                this.ValueTextBox2.DataContext = ViewModel.PageInformation;
                this.ValueTextBox2.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(161938)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105435) });

                this.ValueTextBox13.DataContext = ViewModel.PageInformation;
                this.ValueTextBox13.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(161953)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105439) });

                this.ValueTextBox12.DataContext = ViewModel.PageInformation;
                this.ValueTextBox12.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(161992)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105443) });

                this.ValueTextBox14.DataContext = ViewModel.PageInformation;
                this.ValueTextBox14.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162025)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105447) });

                this.ValueTextBox4.DataContext = ViewModel.PageInformation;
                this.ValueTextBox4.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162060)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105451) });

                this.ValueTextBox3.DataContext = ViewModel.PageInformation;
                this.ValueTextBox3.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162091)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105455) });

                this.ValueTextBox6.DataContext = ViewModel.PageInformation;
                this.ValueTextBox6.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162116)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105459) });

                this.ValueTextBox5.DataContext = ViewModel.PageInformation;
                this.ValueTextBox5.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162155)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105463) });

                this.ValueTextBox10.DataContext = ViewModel.PageInformation;
                this.ValueTextBox10.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162182)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105467) });

                this.ValueTextBox9.DataContext = ViewModel.PageInformation;
                this.ValueTextBox9.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162217)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105471) });

                this.ValueTextBox11.DataContext = ViewModel.PageInformation;
                this.ValueTextBox11.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162246)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105475) });

                this.ValueTextBox15.DataContext = ViewModel.PageInformation;
                this.ValueTextBox15.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162277)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105479) });

                this.ValueTextBox7.DataContext = ViewModel.PageInformation;
                this.ValueTextBox7.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162292)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105483) });

                this.ValueTextBox8.DataContext = ViewModel.PageInformation;
                this.ValueTextBox8.SetBinding(TextBox.TextProperty, new Binding(StringTable.Get(162317)) { UpdateSourceTrigger = (UpdateSourceTrigger)IntConstants.Get(105487) });

                // The colour steps run only after every binding is in place.
                this.load_ColorLegend();
                this.load_EnableDisableColoursBasedOnPreferences();
            }
            catch (Exception e)
            {
                // The message is shown to the user first, then logged through MainWindow4 with a
                // fixed context string.
                MessageBox.Show(e.Message);
                MainWindow4.LogError(e, StringTable.Get(162344));
            }
        }

        private void basePage_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void load_EnableDisableColoursBasedOnPreferences()
        {
            // Only MainGroupBox is passed, so the boxes in SecondaryGroupBox never get the
            // preference colours from this call.
            ListViewHelpers.EnableDisableColoursBasedOnPreferences(IntConstants.Get(105511), MainGroupBox);
        }
    }
}
