/*
 * Loads a SupportersProfile from a game-memory pointer and binds five text boxes to its transfer
 * and preferred-age properties. Edits reach the profile as they are typed, because each binding
 * updates its source on every property change. Save then hands this page to
 * MemoryInterface.writeToMemory under the SupportersProfile component.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;

namespace App2
{
    /// <summary>
    /// Interaction logic for EditSupporters.xaml
    /// </summary>
    internal sealed partial class SupporterProfileEditor : PageBase
    {
        /// <summary>
        /// Set by Load from the pointer and used as the DataContext of every text box, so all five
        /// bindings edit this one object.
        /// </summary>
        private SupportersProfile profile;

        public SupporterProfileEditor()
        {
            InitializeComponent();
        }

        #region IScreen Member

        internal override int TrackId => IntConstants.Get(87964);

        public override void Load(uint ptr)
        {
            try
            {
                // If the pointer resolves to another object type, the cast throws and the catch
                // below leaves every box unbound.
                profile = (SupportersProfile)MemoryInterface.getMemoryObject(ptr);

                // Each box gets the profile as its DataContext before its binding is set, so the
                // binding path resolves against the profile.
                this.NotesBox.DataContext = this.profile;
                this.NotesBox.SetBinding(TextBox.TextProperty, new Binding("TransferMoneyRate") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }); ;
                this.NameBox.DataContext = this.profile;
                this.NameBox.SetBinding(TextBox.TextProperty, new Binding("TransferExperienceMulti") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }); ;
                this.EmailBox.DataContext = this.profile;
                this.EmailBox.SetBinding(TextBox.TextProperty, new Binding("PreferedMinAge") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }); ;
                this.PhoneBox.DataContext = this.profile;
                this.PhoneBox.SetBinding(TextBox.TextProperty, new Binding("PreferedMaxAge") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }); ;
                this.LinkBox.DataContext = this.profile;
                this.LinkBox.SetBinding(TextBox.TextProperty, new Binding("PreferedBestAge") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }); ;
            }
            catch (Exception e)
            {
            }
        }

        public override string Save()
        {
            // Passes this page together with the SupportersProfile component selector, then
            // returns the normalized MemorySaveComplete text.
            MemoryInterface.writeToMemory(MemoryObjectComponents.SupportersProfile, this);
            return TextFormatter.Normalize("MemorySaveComplete");
        }

        #endregion
    }
}
