/*
 * Code-behind for a small window showing a player's stats. A left press anywhere on the window
 * drags it, and the X and _ buttons close or minimize it. UpdatePlayerPanel casts playerBO to
 * Player, binds most text boxes to that player's properties, and then makes overlayGrid visible.
 * ShowMinimap collapses that grid again. playerBO must hold a Player before UpdatePlayerPanel
 * runs.
 */
using FMRTE_Framework;
using FMRTE_Framework.GameObjects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Windows.Input;
using System.Timers;
using Microsoft.Win32;
using System.Threading;
namespace App2
{
    /// <summary>
    /// Lógica de interacción para miniNORVATEC.xaml
    /// </summary>
    internal sealed partial class MainWindow3 : Window
    {

        public MainWindow3()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DragMove needs the left button to be held down, and that is true while this press is
        /// being handled.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        /// <summary>
        /// Get the BaseObject and make it a Player
        /// </summary>
        BaseObject playerBO;
        Thread runtime;
        public delegate void DelMiniNORVATEC1();

        /// <summary>
        /// Collapsed takes overlayGrid out of layout, so the window's lower row takes no space.
        /// </summary>
        private void ShowMinimap()
        {
            overlayGrid.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void UpdatePlayerPanel()
        {
            // An InvalidCastException is thrown here if playerBO is not a Player; if it is null,
            // the cast succeeds and the next line throws instead.
            Player player = (Player)playerBO;
            scoreBox.Text = string.Format("HP " + player.Health);
            levelBox.Text = string.Format("MP " + player.Health);
            titleBox.DataContext = player;
            // Each box below gets the player as DataContext and a Binding whose path names a
            // Player property, so its text comes from that property.
            Binding bindGold = new Binding("Gold");
            titleBox.SetBinding(TextBox.TextProperty, bindGold);
            detailBox.DataContext = player;
            Binding bindWpn = new Binding("WeaponEquiped");
            detailBox.SetBinding(TextBox.TextProperty, bindWpn);
            // Concatenating with an empty string copies the player's ToString() once; nameBox is
            // not bound.
            nameBox.Text = player + "";
            positionBox.DataContext = player;
            Binding bindLevel = new Binding("CurrentLevel");
            positionBox.SetBinding(TextBox.TextProperty, bindLevel);
            ammoBox.DataContext = player;
            Binding bindExp = new Binding("CurrentEXP");
            ammoBox.SetBinding(TextBox.TextProperty, bindExp);
            healthBox.DataContext = player;
            healthBox.SetBinding(TextBox.TextProperty, new Binding("Health"));
            speedBox.DataContext = player;
            Binding bindExpReq = new Binding("CurrentEXPToLevelUp");
            speedBox.SetBinding(TextBox.TextProperty, bindExpReq);
            rotationBox.DataContext = player;
            Binding bindMana = new Binding("Mana");
            rotationBox.SetBinding(TextBox.TextProperty, bindMana);
            // The grid is shown only after all boxes are filled.
            overlayGrid.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// Closing the window ends the thread it keeps in runtime, when one was started.
        /// </summary>
        private void miniNORVATEC1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            runtime?.Abort();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnMinimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
    }
}
