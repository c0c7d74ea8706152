/*
 * Reusable status panel: a rectangle behind a title label and a value label, with all layout in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using FMRTE_Framework.GameObjects;
using FMRTE_Framework;

namespace App2
{
    /// <summary>
    /// Interaction logic for GameObjectDisplay.xaml
    /// </summary>
    internal sealed partial class StatusPanel : UserControl
    {
        public StatusPanel()
        {
            this.InitializeComponent();
        }
    }
}
