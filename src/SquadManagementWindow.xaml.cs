/*
 * A team's squad page under a nation's Teams tab; the main window puts the team's Id in its Tag,
 * which the page's load reads, and the page lists the team's players.
 */
using FMRTE_Framework.GameObjects;

namespace App2
{
    internal sealed partial class SquadManagementWindow : PageBase
    {
        public SquadManagementWindow()
        {
            InitializeComponent();
        }

        public override void load(uint ptr)
        {
            playersList.ItemsSource = new Team(ptr).Players;
        }
    }
}
