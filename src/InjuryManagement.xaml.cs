/*
 * Shows the selected player's injuries as one InjuryEditor panel each in a uniform grid, and
 * writes them back. load must run before save, because save only walks the panels that load added,
 * and each panel binds and saves its own injury. The page is its own DataContext, so bindings
 * reach the two cached commands.
 */
using FMRTE_Framework.GameObjects;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace App2
{
    internal sealed partial class PlayerInjuryPage : PageBase
    {
        #region Member Variables

        private UInt32 playerPtr = (uint)IntConstants.Get(94956);
        private Player thePlayer = null;
        private CappedList<PlayerInjury> injuries;

        #endregion Member Variables

        #region Constructor

        public PlayerInjuryPage()
        {
            InitializeComponent();

            // Makes the page its own binding source, so the command properties below resolve from
            // XAML.
            this.DataContext = this;
        }

        #endregion Constructor

        #region Properties

        override internal int TrackId { get { return IntConstants.Get(94916); } }

        #endregion Properties

        #region Methods

        public override void load(UInt32 ptr)
        {
            playerPtr = ptr;

            // Clearing first keeps panels from a previously loaded player from piling up when load
            // runs again.
            InjuryGrid.Children.Clear();
            thePlayer = Player.GetPlayer(playerPtr);
            injuries = thePlayer.GetPlayerInjuries();

            using IEnumerator<PlayerInjury> enumerator = thePlayer.GetPlayerInjuries().GetEnumerator();
            while (enumerator.MoveNext()) 
            {
                PlayerInjury injury = enumerator.Current;
                var template = new InjuryEditor(injury);
                template.BindInjuryData();
                int index = InjuryGrid.Children.Add(template);
            }
        }

        public override string save()
        {
            try
            {
                // The cast to InjuryEditor holds because load adds only editors. Saving stops at
                // the first panel that throws, and the panels before it stay saved.
                foreach (InjuryEditor children in this.InjuryGrid.Children)
                {
                    //sets injury data
                    children.SaveInjuryChanges();
                }
                return ResourceHelper.GetString("string34");
            }
            catch (System.Exception ex)
            {
                // BeginInvoke queues the error box, so it appears only after save has returned and
                // the error has been logged.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new DispatcherOperationCallback(arg =>
                {
                    MessageBoxResult result = MessageBox.Show(ResourceHelper.GetString("string35"), ResourceHelper.GetString("string36"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }), null);

                MainWindow4.LogError(ex);
                // An empty string tells the caller nothing was saved, in place of the success text
                // taken from resources.
                return "";
            }
        }

        #endregion Methods

        #region Commands

        #region Increase attributes by a chosen amount

        public ICommand IncreaseAttributesCommand
        {
            get
            {
                // Created on first read and then cached, so every binding shares one command
                // instance.
                return _increaseAttributesCommand
                    ?? (_increaseAttributesCommand = new RelayCommand(parameter => increaseInjury(parameter), true));
            }
        }

        private ICommand _increaseAttributesCommand;

        public ICommand DecreaseAttributesCommand
        {
            get
            {
                // Built lazily the same way as the increase command, routing the binding parameter
                // to decreaseInjury.
                return _decreaseAttributesCommand
                    ?? (_decreaseAttributesCommand = new RelayCommand(parameter => decreaseInjury(parameter), true));
            }
        }

        private ICommand _decreaseAttributesCommand;

        #endregion Change injury

        #endregion Commands
    }
}
